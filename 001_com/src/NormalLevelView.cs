/*
 * A dungeon level's general list. Setting GeneralListResponse clears the old enemies, keeps the
 * dungeon and map ids, shows the title, adds each general and then moves them. OnFight sends a
 * dungeon request for a general that can be fought, and a general's fight marker can be hidden by
 * its id.
 */
using com.think.messages;

public class NormalLevelView : DungeonGeneralListViewScript
{
	public UnityEngine.GameObject objTaskTarger;
	private int dungeonId, dungeonMapId;

	public DungeonGeneralListResponse GeneralListResponse
	{
		set
		{
			ClearEnemyList();
			dungeonId = value.DungeonID;
			dungeonMapId = value.DungeonMapID;
			dungeonTitleName.text = value.DungeonName;
			// The row prefab is loaded from resources once and reused for later lists.
			if (mPrefabsDungeon == null) mPrefabsDungeon = UnityEngine.Resources.Load("pve/prefab/DungeonNormalItemHero");
			foreach (DungeonGeneralResponse g in value.DungeonGeneralResponseList) AddGeneralDungeon(g.General_id, g.DungeonGeneralModelResponse, false);
			GeneralMove();
		}
	}

	void OnFight(DungeonGeneralModelResponse dm)
	{
		// Both the general and the view's IsCanFight must allow the fight, and the stored ids tie
		// the request to the last list shown.
		if (dm != null && dm.IsCanFight && IsCanFight()) RequestFactory.SendDungeonRequest(2, dungeonId, dm.General_id, dungeonMapId, false, 0, true);
	}

	public void SetDungeonGeneralIsSucc(int generalId)
	{
		foreach (DungeonNormalItemScript item in enemyList)
		{
			if (item.GeneralId == generalId)
			{
				item.HasFight = false;
			}
		}
	}

	public void CloseTaskTarger()
	{
		Utils.SetActive(objTaskTarger, false);
	}
}
