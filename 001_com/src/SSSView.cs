/*
 * Init adds one reward item per resource, then repositions the grid once. dialogItem.response must
 * be a ResourceListResponse, or the cast throws.
 */
using UnityEngine;
using com.think.messages;

/// <summary>固定样式显示(DialogType.SSS): 宝箱的奖励, 两秒后关闭</summary>
public class SSSView : AbstractDialogView
{
	public UIGrid grid;
	public GameObject prefabReward;

	protected override void Init()
	{
		foreach (ResourceResponse r in ((ResourceListResponse)dialogItem.response).ListResponse)
		{
			Utils.getInst(grid.gameObject, prefabReward).GetComponent<DungeonReward>().Response = r;
		}
		grid.Reposition();
		Invoke("OnClose", 2f);
	}
}
