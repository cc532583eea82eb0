public class NormalLevelView : DungeonGeneralListViewScript
{
	public UnityEngine.GameObject objTaskTarger;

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
