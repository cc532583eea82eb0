/*
 * Builds a grid of general cells from GeneralManager's cache and keeps it in step by registering
 * as an updater until destroyed. Cells forward their events to the parent scene viewer, and the
 * list reports its own changes there by SendMessage. Hide and Wake take single cells out of the
 * grid or put them back.
 */
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.cache;
using com.think.data.cache.general;

namespace com.think.data.prefab
{
	public class GeneralsListScript : ComponentViewer, IUpdater
	{
		public UIGrid grid;
		public string functionName = "OnActivateGeneral";
		private List<GeneralListItemViewScript> items = new List<GeneralListItemViewScript>();

		void Start()
		{
			// Falls back to a SceneViewer found from this transform when none was set.
			if (ParentViewer == null) ParentViewer = Utils.findParent<SceneViewer>(transform, 5);
			foreach (GeneralItem g in GeneralManager.instance.AllGeneralList()) AddItem(g.Response);
			grid.Reposition();
			// Registered after the initial fill, so only later cache changes arrive through
			// UpdateItem.
			GeneralManager.instance.regist(this);
			// The parent receives the live items list.
			Send("UpdateGeneralList", items);
		}

		void OnDestroy()
		{
			GeneralManager.instance.unregist(this);
		}

		private void AddItem(GeneralResponse general)
		{
			// The prefab key is the base key plus General_type, e.g. type 2 uses
			// GENERAL_LIST_ITEM_TRAIT1 + 2.
			GameObject go = Utils.getInst(grid.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + general.General_type));
			GeneralListItemViewScript item = go.GetComponentInChildren<GeneralListItemViewScript>();
			item.Response = general;
			item.EventReceiver = ParentViewer != null ? ParentViewer.gameObject : null;
			item.FunctionName = functionName;
			items.Add(item);
		}

		private void Send(string message, object arg)
		{
			if (ParentViewer != null) ParentViewer.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}

		/// 武将缓存变化: 新武将加入列表, 解雇的移出, 其余刷新
		public void UpdateItem(IUpdateItem item, UpdateType type)
		{
			GeneralItem g = item as GeneralItem;
			if (g == null) return;
			GeneralListItemViewScript view = findGeneralListItem(g.Response.General_id);
			// ADD for a general already shown, and DELETE or UPDATE for one not shown, are
			// ignored; the grid is still repositioned.
			if (type == UpdateType.ADD && view == null) AddItem(g.Response);
			else if (type == UpdateType.DELETE && view != null)
			{
				// Removed from items before destruction so lookups do not find the destroyed cell.
				items.Remove(view);
				Destroy(view.gameObject);
				Send("OnDeleteGeneral", g.Response);
			}
			else if (type == UpdateType.UPDATE && view != null)
			{
				view.Response = g.Response;
				Send("UpdateGeneral", g);
			}
			grid.Reposition();
		}

		/// <summary>
		/// List notices are ignored; GeneralManager sends only single-item notices.
		/// </summary>
		public void UpdateItemList(List<IUpdateItem> items)
		{
		}

		public GeneralListItemViewScript findGeneralListItem(int generalId)
		{
			// The null check skips cells whose objects were destroyed elsewhere.
			return items.Find(i => i != null && i.Response.General_id == generalId);
		}

		public void Hide(GeneralResponse response)
		{
			GeneralListItemViewScript item = findGeneralListItem(response.General_id);
			if (item != null)
			{
				Utils.SetActive(item.gameObject, false);
				grid.Reposition();
			}
		}

		public void Wake(int generalId)
		{
			GeneralListItemViewScript item = findGeneralListItem(generalId);
			if (item != null)
			{
				// Calls DraggableItem's Back before the cell is shown again.
				item.Back();
				Utils.SetActive(item.gameObject, true);
				grid.Reposition();
			}
		}
	}
}
