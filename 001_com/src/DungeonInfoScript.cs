/*
 * A dungeon entry. Assigning DM shows the dungeon's name. A click sends OnPressDungeon with the
 * dungeon to Receiver when it can be fought or is type 3, and sends NoCanFightTips otherwise.
 */
using UnityEngine;
using com.think.messages;

public class DungeonInfoScript : MonoBehaviour
{
	public UILabel labelName;

	private DungeonModelResponse dm;

	public GameObject Receiver { get; set; }

	public DungeonModelResponse DM
	{
		get { return dm; }
		set
		{
			dm = value;
			labelName.text = dm.DungeonMapName;
		}
	}

	void OnClick()
	{
		if (Receiver != null)
		{
			if (dm.IsCanFight || dm.DungeonType == 3) Receiver.SendMessage("OnPressDungeon", dm);
			else Receiver.SendMessage("NoCanFightTips");
		}
	}
}
