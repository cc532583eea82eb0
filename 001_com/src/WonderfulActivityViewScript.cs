/*
 * Lists the player's activity-type quests as grid items and shows the selected one's name,
 * description, progress and reward button. At start it uses TaskManager's cached task list, or
 * requests quests when none is cached. Afterwards, the task update callbacks add, delete or
 * refresh single items. Items call OnSelectActive through their checkbox, and mAnchor or mAnchor2
 * is shown depending on whether the list has items.
 */
using System;
using System.Collections.Generic;

using com.think.data.cache;
using com.think.data.cache.task;
using com.think.messages;
using UnityEngine;

/// <summary>
/// 奇闻活动窗体
/// </summary>
public class WonderfulActivityViewScript : SceneViewer,IUpdater,ITaskUpdater
{
	/// <summary>
	/// 表
	/// </summary>
	public UIGrid grid;
	/// <summary>
	/// hum
	/// </summary>
	public GameObject prfabs;
	/// <summary>
	///  left标题
	/// </summary>
	public UILabel labelActivityTitle;
	/// <summary>
	/// left信息
	/// </summary>
	public UILabel labelActivityInfo;
	/// <summary>
	///left奖赏
	/// </summary>
	public UILabel labelActivityReward;
	/// <summary>
	/// 奇闻活动任务List
	/// </summary>
	private List<WonderfulActivityItemScript> activityList;
	/// <summary>
	/// 当前活动Iten
	/// </summary>
	private WonderfulActivityItemScript currentActivity;

	public UIPanel panelCunrrentActivity;



	public UIButtonEventScript objReward;



	private Vector3 panelPoss;

	private Vector4 panelClip;
	
	protected override void _OnAwake ()
	{
		base._OnAwake ();
		// The panel's starting position and clip are saved so each new selection can reset the
		// detail panel's scroll.
		panelPoss = panelCunrrentActivity.transform.localPosition;
		panelClip = panelCunrrentActivity.clipRange;
	}
	
	/// <summary>
	/// 加载
	/// </summary>
	protected override void _OnStart ()
	{
		base._OnStart ();
		
		// The navigation index stays on the activity tab while this view exists and is reset to 0
		// in _OnDestroy.
		TaskManager.instance.navipaneIndex = TaskManager.TASK_Activity;
		
		List<IUpdateItem> items = TaskManager.instance.findTaskListByType(TaskManager.TASK_Activity);
		// A null list means nothing is cached yet, so a quest request is sent. An empty but
		// non-null list still goes through UpdateItemList.
		if(items == null)
		{
			RequestFactory.GetQuestRequest (0, TaskManager.TASK_Activity, 0);
		}else
		{
			UpdateItemList(items);
		}
		Transform bgPanel = transform.Find("Anchor/Panel - ActiveBg(Clone)");
		if (bgPanel) {
			bgPanel.GetComponent<ActivityBgSciript>().Title = string.Empty;
		}




		// With no items, the empty view (mAnchor2) is shown. AddActivityByTask switches back to
		// the list as soon as an item is added.
		if (grid.transform.childCount == 0) {
			mAnchor.SetActive(false);
			mAnchor2.SetActive(true);
		}
	}



	public void UpdateItem (IUpdateItem item, UpdateType type)
	{
		if (item == null)
			return;
				
		if (item.GetUpdateItemType() == UpdateItemType.Task) {
			QuestResponse response = (item as TaskItem).Response;
			if(response.QuestType == TaskManager.TASK_Activity)
			{
				if (type == UpdateType.Add) {
					AddActivityByTask (response);
				}else if(type == UpdateType.Delete){
					// The details are cleared first when the deleted quest is the selected one.
					if(currentActivity != null && response.QuestID == currentActivity.Response.QuestID)
					{
						OnSelectActive(null);
					}
					foreach(WonderfulActivityItemScript script in activityList)
					{
						if(script.Response.QuestID == response.QuestID)
						{
							// DestroyImmediate removes the child before the Reposition below, so
							// the grid does not lay it out. The break is required after changing
							// activityList inside the foreach.
							DestroyImmediate(script.gameObject);
							
							activityList.Remove(script);
							grid.Reposition();
							
							// After a deletion, the first remaining item is selected and checked.
							if(activityList.Count > 0)
							{
								//默认选中第一个任务
								OnSelectActive(activityList[0]);
								activityList[0].IsFirst=true;
							}
							break;
						}
					}
				}else if(type == UpdateType.Update)
				{
					foreach(WonderfulActivityItemScript script in activityList)
					{
						if(script.Response.QuestID == response.QuestID)
						{
							// Setting Response reruns the item's Init, which refreshes its label.
							script.Response = response;
							
							if(currentActivity != null && currentActivity.Response.QuestID == response.QuestID)
							{
								currentActivity.Response = response;
								
								SetAcceptButtonByQuestState(response.QuestState);
							}
							break;
						}
					}
				}
			}
		}
	}
	
	public void UpdateItemList (List<IUpdateItem> items)
	{	
		if(activityList == null)
		{
			activityList = new List<WonderfulActivityItemScript>();
		}else
		{
			Clear();
		}
		
		if(items != null && items.Count > 0)
		{
			foreach(IUpdateItem updateItem in items)
			{
				if(updateItem.GetUpdateItemType() == UpdateItemType.Task)
				{
					QuestResponse response = (updateItem as TaskItem).Response;
					if(response.QuestType == TaskManager.TASK_Activity)
					{
						AddActivityByTask(response);
					}
				}
			}
		}
		
		grid.Reposition();
	}
	
	/// <summary>
	/// 奇闻活动选中处理
	/// </summary>
	/// <param name='wai'>
	/// Wai.
	/// </param>
	public void OnSelectActive(WonderfulActivityItemScript wai)
	{
		if(wai != null)
		{
			labelActivityTitle.text = wai.Response.QuestName;
			labelActivityInfo.text = wai.Response.QuestDesc;
			labelActivityReward.text = wai.Response.QuestTargetProgressDesc;




			panelCunrrentActivity.transform.localPosition = panelPoss;
			panelCunrrentActivity.clipRange = panelClip;
			NGUITools.AddWidgetCollider(labelActivityReward.gameObject);



			currentActivity = wai;
			
			SetAcceptButtonByQuestState(wai.Response.QuestState);
		}else
		{
			labelActivityTitle.text = string.Empty;
			labelActivityInfo.text=string.Empty;
			labelActivityReward.text=string.Empty;
			
			SetAcceptButtonByQuestState(0);
		}
	}
	/// <summary>
	/// 领取
	/// </summary>
	private void OnAcceptReward(){
		if(currentActivity != null && currentActivity.Response.QuestState == 2)
		{
			RequestFactory.GetQuestRequest (1, TaskManager.TASK_Activity, currentActivity.Response.QuestID);
		}
	}
	
	/// <summary>
	/// State 0 hides the reward button. Any other state shows it, and only state 2 sets it active,
	/// matching the check in OnAcceptReward.
	/// </summary>
	private void SetAcceptButtonByQuestState(byte questState)
	{
		if(questState == 0)
		{
			Utils.SetActive(objReward.gameObject,false);
		}else
		{
			Utils.SetActive(objReward.gameObject,true);
			
			objReward.setState(questState == 2);
		}
	}
	
	private WonderfulActivityItemScript AddActivityByTask(com.think.messages.QuestResponse response)
	{
		GameObject obj = Utils.getInst (grid.gameObject, prfabs);
		WonderfulActivityItemScript s=obj.GetComponent<WonderfulActivityItemScript>();
		// Items are named by their list position at the time they are added. For example, the
		// third item added is named "2".
		s.gameObject.name=Convert.ToString(activityList.Count);
		s.mView=this;
		s.Response=response;
		// Only the first item added gets its checkbox checked.
		s.IsFirst=activityList.Count==0;
		activityList.Add(s);
		mAnchor.SetActive(true);
		mAnchor2.SetActive(false);
		return s;
	}
	
	private void Clear()
	{
		if(activityList != null)
		{
			foreach(WonderfulActivityItemScript script in activityList)
			{
				DestroyImmediate(script.gameObject);
			}
			activityList.Clear();
			grid.Reposition();
		}
	}
	
	protected override void _OnDestroy ()
	{
		TaskManager.instance.navipaneIndex = 0;
		
		base._OnDestroy ();
	}
	
	
	
	

	public GameObject mAnchor;
	public GameObject mAnchor2;


}
