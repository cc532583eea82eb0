/*
 * Builds a pickable list of every general except the one whose id is passed in, and reports the
 * chosen general back to the viewer that opened it. The opener sets ParentViewer and then
 * CurrentGeneralId, and setting the id fills the grid. A click on an item comes back through
 * OnActivateGeneral, which forwards the general to ParentViewer under the method name held in
 * FunctionName and then destroys this view.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.rule;
using com.think.data.prefab;
using com.think.messages;
using com.think.data.cache.general;
using com.think.data.cache.package;

public class MJGeneralViewScript : MonoBehaviour
{
	public UIGrid grid;

	private string functionName = "OnActivateGeneral";

	public GameObject ParentViewer { get; set; }

	public string FunctionName {
		get {
			return functionName;
		}
		set {
			functionName = value;
		}
	}

	public int CurrentGeneralId { 	
		set {		
			int id = value;
			List<GeneralItem> tlist = GeneralManager.instance.AllGeneralList ();
			for (int i = 0, max = tlist.Count; i < max; i++) {
				GeneralItem g = tlist [i];
				// The general whose id was passed in is skipped, so the list offers only other
				// generals.
				if (g.Response.General_id != id) {			
					Object o = PrefabComponentManager.instance.GetPrefabComponent (Param.GENERAL_LIST_ITEM_TRAIT1 + g.Response.General_type);
					GameObject sGo = Utils.getInst (grid.gameObject, (GameObject)o);
					GeneralListItemViewScript glvs = sGo.GetComponentInChildren<GeneralListItemViewScript> ();
					if (glvs != null) {
						glvs.FunctionName = functionName;
						glvs.EventReceiver = gameObject;					
						glvs.Response = g.Response;
						UICheckbox checkbox = sGo.GetComponentInChildren<UICheckbox> ();
						checkbox.eventReceiver = sGo;
						// Every checkbox shares this view's transform as its radio root, so the
						// checkboxes act as one radio group.
						checkbox.radioButtonRoot = gameObject.transform;
						glvs.SkipDragSelf = true;
						
						BoxCollider bc = sGo.GetComponent<BoxCollider> ();
						Vector3 tp = bc.center;
						tp.z = -15;
						bc.center = tp;
					}
				}
			}
			// The grid is laid out once, after all items have been added.
			grid.Reposition ();
		}		
	}

	private void OnActivateGeneral (GeneralResponse general)
	{
		if (ParentViewer != null) {
			ParentViewer.SendMessage (functionName, general, SendMessageOptions.DontRequireReceiver);
		}
		OnBack ();
	}

	private void OnBack ()
	{
		Utils.SetActive (gameObject, false);		
		Object.Destroy (gameObject);
	}
}
