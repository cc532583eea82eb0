/*
 * Shows a dungeon defender's info and reward preview. SetMonsterData fills the labels and icon,
 * then adds a DungeonItem for every resource in the award boxes. If the boxes hold none, it uses
 * the resources of the map's DungeonType 3 models instead. The grid is then recentred for the item
 * count. OnFight sends a challenge request and closes the page.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;

/**********************
 * 
 * 怪物详细信息页面
 * 
 * 
 * ********************/
public class MonsterInfomationViewer : SceneViewer {
	public UILabel[] labelMonsterInfo;
	public GameObject theCard;
	public UIGrid griditem;
	public GameObject prfabsItem;
	private DungeonGeneralModelResponse response;

	public UITexture textureIcon;
	
	public UIButtonEventScript buttonFight;

	public void SetMonsterData(DungeonGeneralModelResponse dResponse, int p, AwardBoxListRensponse aBox,string mapName,DungeonMapResponse dMr)
	{
		// Must be set before Init, which reads it.
		response=dResponse;
		Init (mapName,p);
		int itemsNum = 0;
		for (int i=0,imax=aBox.AwardBoxRensponseList.Count;i<imax;i++) {
			List<AwardBoxRensponse> awardBoxList=aBox.AwardBoxRensponseList;
			ResourceListResponse rList=awardBoxList[i].ResourceList;
			for(int k=0;k<rList.ListResponse.Count;k++){
				Utils.getInst(griditem.gameObject,prfabsItem).GetComponent<DungeonItem>().rResponse=rList.ListResponse[k];
				itemsNum++;
			}
		}
		// This fallback runs only when the award boxes yielded no items.
		if (itemsNum == 0) {
			for (int i=0,imax=dMr.DungeonModelResponseList.Count;i<imax;i++) {
				DungeonModelResponse gDungeonMR = dMr.DungeonModelResponseList[i];
				if(gDungeonMR.DungeonType==3){
					ResourceListResponse rList=gDungeonMR.Resource;
					for(int k=0,kmax=rList.ListResponse.Count;k<kmax;k++){
						Utils.getInst(griditem.gameObject,prfabsItem).GetComponent<DungeonItem>().rResponse=rList.ListResponse[k];
						itemsNum++;
					}
				}
			}
		}

		//对itemlist进行重绘
		griditem.Reposition();
		Vector3 gPos=griditem.transform.localPosition;
		// Example: 3 items shift by (5-3)*160/2 = 160, 5 items by 0 and 7 by -160; the shift adds
		// to the current position, so each call moves the grid again.
		gPos.x+=(5-itemsNum)*160/2;
		griditem.transform.localPosition=gPos;
	}
	
	void Init(string mapName,int p)
	{
		labelMonsterInfo[0].text = response.GeneralName;
		labelMonsterInfo[1].text = mapName+"守将";
		labelMonsterInfo[2].text = response.GeneralDesc;
		// Replaces '&' in the label's own text, so later calls find no '&' to fill.
		labelMonsterInfo[3].text = Utils.replace( labelMonsterInfo[3].text,"&",response.GeneralName);
		labelMonsterInfo[4].text = System.Convert.ToString(response.Fighting_capacity);
		labelMonsterInfo[5].text = response.Specialty;
		//查寻卡
		Object texture = Resources.Load("Look/"+p);
		if(texture!=null){
			Material mater=new Material(Shader.Find ("Unlit/Transparent Colored") );
			mater.mainTexture=texture as Texture;
			textureIcon.material=mater;
		}
		
	}

	private void OnFight()
	{
		RequestFactory.SendDungeonRequest (2, GameCache.CurrentDungeonId, response.General_id, GameCache.dungeonMapID,false,0,true);
		// The page closes right after sending, without waiting for the reply.
		OnBack ();
	}
}
