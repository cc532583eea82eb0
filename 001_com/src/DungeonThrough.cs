/*
 * Shows one dungeon general's panel: name, fighting capacity, an icon loaded from Resources
 * "Look/" plus an id, reward items in a grid, and result stars. OnFunction sends the buttons to
 * the sweep view, a challenge request, or the task guide. SetData with addType 0 places the panel
 * and shows stars; with addType 1 it slides the panel in from the right. When that slide ends,
 * ThrooughEnd may queue a lock scene that HeroEnemyViewer shows, and the general's head image is
 * moved onto that viewer.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.lockscene;
public class DungeonThrough : MonoBehaviour
{
	/// <summary>
	/// Its IsCanFight is checked before a challenge request is sent.
	/// </summary>
	public DungeonMapViewScript MParnt {get;set;}
	public UISprite[] spriteStar;
	public UILabel[] labelInfo;
	public UITexture textureIcon;
	public GameObject prfabsItem;
	
	public UIButtonEventScript buttonHero;

	public UIGrid gridList;
	public Transform tranOffset;
	public GameObject objGeneral;
	public GameObject objGeneralHead;

	public GameObject objBox;

	//item响应集合
	private List<DungeonItem> items;
	private int mapId;
	private int iconId;
	private DungeonGeneralModelResponse response;
	
	void Awake()
	{
		// Stars stay hidden until FightResults switches on the right number.
		for (int i=0,max=spriteStar.Length;i<max;i++) {
			Utils.SetActive (spriteStar [i].gameObject,false);
		}
	}

	//按钮相应方法
	private void OnFunction(int keyEvent)
	{
		switch (keyEvent) {
		case 1://扫荡
			// Opens sweep view 60217 and assigns response, which also sets that view's title.
			SceneManager.Instance.loadScene<DungeonAutoFightViewScript>(60217).Response = response;
			break;
		case 2://挑战
			if(MParnt.IsCanFight)RequestFactory.SendDungeonRequest (2, GameCache.CurrentDungeonId, response.General_id, GameCache.dungeonMapID, false, 0,true);
			break;
		case 3://查看任务
			if(response!=null&&response.QuestTarget!=null){
				SceneManager.Instance.GetTaskGuide(response.QuestTarget);
				// After the task guide opens, viewer 60220 is closed.
				SceneManager.Instance.getSceneViewer(60220).OnBack();
			}
			break;
		}
	}


	public void SetData(DungeonGeneralModelResponse _response,int _mapId,int addType)
	{
		mapId = _mapId;
		response = _response;
		labelInfo[0].text = response.GeneralName;
		labelInfo[1].text = System.Convert.ToString(response.Fighting_capacity);
		com.think.scene.dungeonMap.PointGeneralItem pgi= com.think.scene.dungeonMap.EventManager.instance.GetPointItemById (mapId);
		// The last PointEvent entry is the icon id, and only ids above 100 load a texture.
		iconId = pgi.PointEvent[pgi.PointEvent.Length-1];
		if (iconId>100&&textureIcon!=null) {
			Object texture = Resources.Load("Look/"+iconId);
			if(texture!=null){
				Material mater=new Material(Shader.Find ("Unlit/Transparent Colored") );
				mater.mainTexture=texture as Texture;
				textureIcon.material=mater;
			}
		}
		Utils.SetActive (buttonHero.gameObject,response.QuestTarget!=null);

		// On reuse, the old items are hidden and destroyed before the rebuild, so repeated calls
		// do not stack rewards.
		if (items==null) {
			items=new List<DungeonItem>();
		} else {
			for (int i=0,max=items.Count;i<max;i++) {
				Utils.SetActive (items[i].gameObject,false);
				Destroy(items[i].gameObject);
			}
			items.Clear();
		}
		for (int i=0,max=response.ItemDetailListResponse.Count;i<max;i++) {
			DungeonItem item=Utils.getInst(gridList.gameObject,prfabsItem).GetComponent<DungeonItem>();
			item.ItemResponse=response.ItemDetailListResponse[i];
			// Sharing the grid as radio root makes the item checkboxes act as one radio group.
			item.GetComponent<UICheckbox>().radioButtonRoot=gridList.transform;
			items.Add(item);
		}
		gridList.Reposition ();
		if (addType == 0) {
			if (response.__isset.result_type) {
				// Example: Result_type 2 shows 3 stars, Result_type 5 shows none, and an unset
				// value shows 0.
				FightResults = 5- response.Result_type;
			} else {
				FightResults = 0;
			}
			tranOffset.localPosition=new Vector3(184,-38,-1.5f);
		} else if (addType == 1) {
			Utils.SetActive(objBox.gameObject,true);
			Vector3 from=new Vector3(1400,-38,-1.5f);
			Vector3 to=new Vector3(184,-38,-1.5f);
			// A new TweenPosition is added on each call and slides x from 1400 to 184 over 0.5 s;
			// other addType values change neither the stars nor the offset.
			TweenPosition tp=tranOffset.gameObject.AddComponent<TweenPosition>();
			tp.from=from;
			tp.to=to;
			tp.duration=0.5f;
			tp.eventReceiver=gameObject;
			// The callback is found by this string, so it must match the method name ThrooughEnd.
			tp.callWhenFinished="ThrooughEnd";
		}

	}
	
	private void ThrooughEnd(TweenPosition tp)
	{
		Utils.SetActive (objBox.gameObject, false);
		if(response.QuestTarget!=null)LoadHerTip ();
	}

	//加载英雄提示界面
	private void LoadHerTip()
	{
		LockSceneItem lsi=new LockSceneItem ();
		// Written as name&icon, which HeroEnemyViewer.Init splits at the first '&'.
		lsi.Text=response.GeneralName+"&"+iconId;
		lsi.SceneId = 0;
		lsi.Style = (byte)15;
		SceneManager.Instance.AddLockScene (lsi);
		Utils.SetActive (objGeneral,false);
		LoadingViewScript lvs = SceneManager.Instance.getSceneViewer<LoadingViewScript> (50001);
		if (lvs) {
			HeroEnemyViewer hev=(HeroEnemyViewer)lvs.viewer;
			// The head moves under the viewer's offset and z is set to 0 to bring it forward; the
			// original is then hidden and a copy takes its place.
			objGeneralHead.transform.parent=hev.objOffset.transform;		//挂载  父类在内容下  默认位置也应和原先位置一致
			Vector3 localPosition=objGeneralHead.transform.localPosition;
			localPosition.z=0;
			objGeneralHead.transform.localPosition=localPosition;			//修改z轴置于前面
			Utils.SetActive (objGeneralHead,false);
			GameObject go=Utils.getInst(hev.objOffset,objGeneralHead);
			go.transform.localPosition=localPosition;
			Utils.SetActive (go, true);
			// The copy grows from scale 1 to 1.2 over 0.4 s.
			TweenScale ts=go.AddComponent<TweenScale>();
			ts.from=Vector3.one;
			ts.to=new Vector3(1.2f,1.2f,1);
			ts.duration=0.4f;
		}
	}


	/// <summary>
	/// Write-only; every star is reset to scale 400 and alpha 0, and only stars with an index below
	/// value stay active while the tweens replay.
	/// </summary>
	int FightResults{set{
		Vector3 from=new Vector3 (400, 400, 1);
		Vector3 to=new Vector3 (65, 65, 1);
		for (int i=0,max=spriteStar.Length;i<max;i++) {
			spriteStar[i].transform.localScale=from;
			spriteStar[i].alpha=0;
			Utils.SetActive(spriteStar[i].gameObject,i<value);
			spriteStar[i].GetComponent<TweenScale>().Play(true);
			spriteStar[i].GetComponent<TweenAlpha>().Play(true);
		}
	}}
}
