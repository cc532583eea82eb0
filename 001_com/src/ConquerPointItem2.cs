/*
 * Spawns and manages one conquest map point: setting Response instantiates the point's 3D model,
 * picks a HUD label prefab from the capture and fight flags, and shows that label. The label hangs
 * under HUDRoot and follows the model's lookAtPoint. A click on the model's collider reaches
 * OnSelection through DungeonColliderItem and DungeonItem2. OnSelection loads a scene and notifies
 * the owning ConquerMapItem2. Data must be assigned before Response, and Release tears down
 * everything Init created.
 */
using UnityEngine;

public class ConquerPointItem2 : MonoBehaviour {
	
	public ConquerMapItem2 ParentMapItem{ get; set; }
	
	public int Index{ get; set; }
	
	private MapUIItem uiItem;
	
	private GameObject particleObj;
	public com.think.game.map.MapDataManager.DataMapPoint Data{ get; set;}
	private DungeonItem2 dungeon;
	
	private com.think.messages.DungeonModelResponse response;
	public com.think.messages.DungeonModelResponse Response {
		set {
			response = value;
			Init();
		}
	}
	
	/// <summary>
	/// Label prefab id used by showUI, where 0 suppresses the label; Init overwrites this default
	/// and resetPrefabId replaces it.
	/// </summary>
	private int mapUiPrefabId=40510;
	
	/// <summary>
	/// Reads Data.pointType without a null check, so Data has to be set before the Response setter
	/// runs.
	/// </summary>
	private void Init(){
		
		int pointModelId= Data.pointType;
		GameObject dungeonObj= GameObject.Instantiate(com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(pointModelId)) as GameObject;
		// Zeroing the local transform places the model exactly on this point, whatever transform
		// the prefab was saved with.
		dungeonObj.transform.parent= transform ;
		dungeonObj.transform.localPosition= Vector3.zero;
		dungeonObj.transform.localRotation= Quaternion.identity;
		dungeonObj.transform.localScale= Vector3.one;
		
		dungeon= dungeonObj.GetComponent<DungeonItem2>();
		// The back-link lets DungeonItem2 forward clicks to OnSelection here.
		dungeon.point= this;
		
		// Capture is tested first, so a captured point that also reports IsCanFight still gets
		// prefab 40510 and no particle.
		if(response.IsCapture){
			mapUiPrefabId= 40510;
		}else if(response.IsCanFight){
			
			mapUiPrefabId=40509;
				
			createFightParticle();
		}else{
			mapUiPrefabId= 40508;
		}
		
		showUI();
	}
	
	private void createFightParticle(){

		// Parented like the model, so it moves with the point until Release destroys it.
		particleObj= GameObject.Instantiate(com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(40511)) as GameObject;
		particleObj.transform.parent= transform;
		particleObj.transform.localPosition= Vector3.zero;
		particleObj.transform.localRotation= Quaternion.identity;
		particleObj.transform.localScale= Vector3.one;
	}
	
	
	public void Release(){
		// The label lives under HUDRoot rather than under this object, so it must be destroyed
		// explicitly here.
		destroyUI();
		if(dungeon!=null){
			Utils.SetActive(dungeon.gameObject, false);
			GameObject.Destroy(dungeon.gameObject);
		}
		
		if(particleObj!=null){
			Utils.SetActive(particleObj,false);
			GameObject.Destroy(particleObj);
		}

		response= null;
		
	}
	
	/// <summary>
	/// Toggles only the model; the HUD label keeps its own visibility.
	/// </summary>
	public void HideDungeon(){
		if(dungeon!=null){
			Utils.SetActive(dungeon.gameObject, false);
		}
	}
	
	public void ShowDungeon(){
		if(dungeon!=null){
			Utils.SetActive(dungeon.gameObject, true);	
		}
	}
	
	public void OnSelection(){
		
		Logger.Log("on selection model = "+response+" / "+Time.time);
		SceneManager.Instance.loadScene(60002);
		ConquerMapItem2 mapItem= Utils.findParent<ConquerMapItem2>(this.transform,3);
		if(mapItem!=null){
			mapItem.handleNotify();	
		}
	}
	
	/// <summary>
	/// Without an existing label this only stores the id, which the next showUI uses. With one, the
	/// label is rebuilt, reading dungeon and Data unchecked, so Init must already have run.
	/// </summary>
	public void resetPrefabId(int prefabId){
		mapUiPrefabId= prefabId;
		if(uiItem!=null){
			Utils.SetActive(uiItem.gameObject, false);
			GameObject.Destroy(uiItem.gameObject);	
			
			GameObject mapui= NGUITools.AddChild(HUDRoot.go, com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(mapUiPrefabId) as GameObject);
			uiItem = mapui.GetComponent<MapUIItem>();
			UIFollowTarget follow= mapui.AddComponent<UIFollowTarget>();
			follow.target=dungeon.lookAtPoint;
			
			uiItem.MapName= Data.pointName;
		}
	}
	
	public void showUI(){
		if( mapUiPrefabId!=0 ){
			// The label is built once and afterwards only reactivated.
			if(uiItem==null){
				GameObject mapui= NGUITools.AddChild(HUDRoot.go, com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponent(mapUiPrefabId) as GameObject);
				uiItem = mapui.GetComponent<MapUIItem>();
				
				if(dungeon!=null){
					UIFollowTarget follow= mapui.AddComponent<UIFollowTarget>();
					
					follow.target=dungeon.lookAtPoint;
				}
				if(Data!=null){
					uiItem.MapName=Data.pointName;
				}
			}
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
			// Clearing the reference lets a later showUI build a fresh label.
			uiItem= null;
		}
	}
	
	
}
