/*
 * Shows a HUD label under HUDRoot that follows lookAtPoint and displays the banner name from the
 * response assigned to Response. The label is not a child of this object, so OnEnable and
 * OnDisable mirror this object's state onto it, and DesotrySelf destroys it before destroying this
 * object.
 */
using UnityEngine;

public class FlagItem2 : MonoBehaviour {
	
	public Transform lookAtPoint;
	private MapUIItem uiItem;
	public int mapUiPrefabId=41408;
	
	
	private com.think.messages.WorldCollectResponse response;
	/// <summary>
	/// Every assignment refreshes the label text through showUI.
	/// </summary>
	public com.think.messages.WorldCollectResponse Response {
		set {
			response = value;
			showUI();
		}
	}	
	
	public void showUI(){
		if( mapUiPrefabId!=0 ){
			if(uiItem==null){
				GameObject mapui= NGUITools.AddChild(HUDRoot.go, com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(mapUiPrefabId) as GameObject);
				uiItem = mapui.GetComponent<MapUIItem>();
				
				UIFollowTarget follow= mapui.AddComponent<UIFollowTarget>();
					
				follow.target=lookAtPoint;
			}
			// Runs on every call, so a reused label also picks up a new banner name; response must
			// already be set.
			uiItem.MapName=response.Banner_name;
			if(!Utils.IsActive(uiItem.gameObject)){
				Utils.SetActive(uiItem.gameObject, true);
			}
		}
	}
	
	public void hideUI(){
		if(uiItem!=null ){
			if(Utils.IsActive(uiItem.gameObject)){
				Utils.SetActive(uiItem.gameObject,false);
			}
		}	
	}
	
	public void destroyUI(){
		if(uiItem!=null){
			Utils.SetActive(uiItem.gameObject, false);
			GameObject.Destroy(uiItem.gameObject);
			uiItem= null;
		}
	}
	
	void OnEnable(){
		if(uiItem){
			uiItem.gameObject.SetActive(true);
		}
	}
	
	void OnDisable(){
		if(uiItem){
			uiItem.gameObject.SetActive(false);
		}
	}
	
	public void DesotrySelf(){
		
		destroyUI();
		GameObject.Destroy(this.gameObject);
	}
}
