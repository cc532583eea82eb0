using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.general;

namespace com.think.data.prefab
{
	public class GeneralsListScript : ComponentViewer
	{
		public UIGrid grid;
		public string functionName = "OnActivateGeneral";

		private List<GeneralListItemViewScript> items = new List<GeneralListItemViewScript>();

		void Start()
		{
			foreach (GeneralItem g in GeneralManager.instance.AllGeneralList())
			{
				GameObject go = Utils.getInst(grid.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + g.Response.General_type));
				GeneralListItemViewScript item = go.GetComponentInChildren<GeneralListItemViewScript>();
				item.Response = g.Response;
				item.EventReceiver = ParentViewer != null ? ParentViewer.gameObject : null;
				item.FunctionName = functionName;
				items.Add(item);
			}
			grid.Reposition();
		}

		public GeneralListItemViewScript findGeneralListItem(int generalId)
		{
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
				item.Back();
				Utils.SetActive(item.gameObject, true);
				grid.Reposition();
			}
		}
	}
}
