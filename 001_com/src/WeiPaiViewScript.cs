/*
 * Shows the patrol screen with its merchant slots and the bag grid, and keeps the gold, money and
 * summon-button displays in step through the player property callbacks registered at start.
 * Setting Response rebuilds everything. Single additions and deletions change the grid directly,
 * while batch results (YiJianReResponse and pickup lists in DelListResponse) are queued in
 * addOrdnances and removeOrdnances. callAddOrandnce then drains those queues one entry every 0.1
 * s, and the lockable buttons stay greyed until both queues are empty. playerOrdnanceBag must hold
 * exactly the bag items still shown, because deletion and clearing look items up there.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.prefab;
using Object = UnityEngine.Object;

public class WeiPaiViewScript : SceneViewer, PlayerPropertyUpdater {
	/// <summary>
	/// 巡侦行
	/// </summary>
	public WeiPaiShangRenInfoScript[] weipaiShangren;
	/// <summary>
	/// 物品表
	/// </summary>
	public UIGrid table;
	public UIGrid tableTxt;

	/// <summary>
	/// hum条目预制体
	/// </summary>
	private Object prefabeItem;

	/// <summary>
	/// Item scripts instantiated into table. An entry is removed when its item is sold or picked
	/// up, and Clear destroys all of them.
	/// </summary>
	private List<WeiPaiItemInfo_G_Script> playerOrdnanceBag = new List<WeiPaiItemInfo_G_Script>();
	/// <summary>
	/// 消息列表
	/// </summary>
	private List<string> messages = new List<string>();
	/// <summary>
	/// 增加Ordnance
	/// </summary>
	private List<OrdnanceBagResponse> addOrdnances = new List<OrdnanceBagResponse>();
	/// <summary>
	/// Queued pickup deletions from DelListResponse. They are only processed after addOrdnances has
	/// been emptied.
	/// </summary>
	private List<DeletePlayerOrdnanceResponse> removeOrdnances = new List<DeletePlayerOrdnanceResponse>();

	/// <summary>
	/// 自动巡侦Go
	/// </summary>
	public GameObject autoWeiPai;

	/// <summary>
	/// 移动提示文字栏
	/// </summary>
	private Object moveUpAlphaTips;

	/// <summary>
	/// 军械库
	/// </summary>
	public GameObject objectJunXieKu;

	/// <summary>
	/// Each sprite's parent must carry a UIButtonEventScript, because setButtonState disables that
	/// button along with the greying.
	/// </summary>
	public UISprite[] objectStopFunction;

	Color lockColor = Color_.GetColor(48, 48, 48);

	/// <summary>
	/// Response property.
	/// </summary>
	/// <value>The response.</value>
	public PlayerOrdnanceBagResponse Response{
		get{return response;}
		// Any assignment triggers a full rebuild, so the value and its OrdnanceBusinessman
		// dictionary must not be null.
		set{response=value;UpdateAll();}
	}
	private PlayerOrdnanceBagResponse response;

	public FunctionNotify[] notifsButton;

	/// <summary>
	/// 更新全部;
	/// </summary>
	private void UpdateAll(){
		Clear ();
		//刷新上人
		foreach (byte index in response.OrdnanceBusinessman.Keys) {
			// The byte keys index weipaiShangren directly, so every key must be below the array
			// length.
			weipaiShangren[index].Response = response.OrdnanceBusinessman[index];
		}
		//刷新背包
		if(response.PlayerOrdnanceBag!=null){
			foreach (OrdnanceBagResponse r in response.PlayerOrdnanceBag) {
				GameObject obj = Utils.getInst (table.gameObject,prefabeItem);
				WeiPaiItemInfo_G_Script weipaiItem=obj.GetComponent<WeiPaiItemInfo_G_Script>();
				weipaiItem.Response=r;
				weipaiItem.parentViewer=gameObject;
				playerOrdnanceBag.Add(weipaiItem);
			}
			table.Reposition();
		}
	}

	/// <summary>
	/// 更新上人;
	/// </summary>
	/// <param name='response'>
	/// Response.
	/// </param>
	public void UpdateOrdnanceBusinessmanResponse (OrdnanceBusinessmanResponse response){
		messages.Add ("你碰到"+response.Name);
		callTip ();
		// All other slots are closed before the met merchant's slot is filled. Slot 0 is never
		// closed here because the clearing loop starts at 1.
		ClearOrdnanceBusinessman ();
		weipaiShangren [response.Index].Response = response;
	}

	/// <summary>
	/// 清除上人;
	/// </summary>
	private void ClearOrdnanceBusinessman(){
		for (int i=1;i<weipaiShangren.Length;i++) {
			weipaiShangren[i].CloseShangRen();
		}
	}


	/// <summary>
	/// 增加Ordnance包响应;
	/// </summary>
	/// <param name='ordnance'>
	/// Response.
	/// </param>
	public void AddOrdnanceBagResponse(OrdnanceBagResponse ordnance){
		callTip ();
		GameObject obj = Utils.getInst (table.gameObject,prefabeItem);
		WeiPaiItemInfo_G_Script weipaiItem=obj.GetComponent<WeiPaiItemInfo_G_Script>();
		weipaiItem.Response=ordnance;
		weipaiItem.parentViewer=gameObject;
		playerOrdnanceBag.Add(weipaiItem);
		table.Reposition();
		//刷新上人
		if(ordnance.OrdnanceBusinessman!=null){
			// Slots 1 to 4 are assumed. Any slot missing from the response's keys is closed. For
			// example, keys {2,4} open slots 2 and 4 and close slots 1 and 3.
			List<int> closeShangren=new List<int>(){1,2,3,4};
			foreach (byte index in ordnance.OrdnanceBusinessman.Keys) {
				weipaiShangren[index].OpenShangRen();
				closeShangren.Remove(index);
			}
			//缺失删除
			if(closeShangren.Count>0){
				foreach (int index in closeShangren) {
					weipaiShangren[index].CloseShangRen();
				}
			}
		}
	}
	/// <summary>
	/// 删除Ordnance包响应;
	/// </summary>
	/// <param name='resp'>
	/// Response.
	/// </param>
	public void DelPlayerOrdnanceResponse(DeletePlayerOrdnanceResponse resp,bool isAutoResosition,bool isDelByList){
		if (playerOrdnanceBag!=null&&playerOrdnanceBag.Count>0) {
			foreach(WeiPaiItemInfo_G_Script itemS in playerOrdnanceBag) {
				// Items are matched by InstanceId and only the first match is handled. The break
				// after Remove is needed because changing the list inside the foreach would throw
				// on the next step.
				if(itemS.Response.InstanceId==resp.InstanceId){
					if(!resp.IsPickup){
						// Sold item: a floating tip showing the item's price is placed at the
						// item's position, and the item is destroyed at once.
						GameObject objTip0=Utils.getInst(tableTxt.gameObject,moveUpAlphaTips,table.gameObject.transform);
						UILabel labelNum = objTip0.GetComponentInChildren<UILabel>();
						labelNum.text = "获得金钱:"+itemS.Response.OrdnanceDetail.Price;
                        labelNum.gameObject.transform.localPosition = itemS.gameObject.transform.localPosition;
						Utils.SetActive(itemS.gameObject,false);
						GameObject.Destroy(itemS.gameObject);
						if(isAutoResosition){
							table.Reposition();
						}
					}else {
                        // Picked-up item: the item and the armoury are briefly reparented to this
                        // viewer so both local positions share one space for the tween. The
                        // armoury then goes back to its old parent, and the item is destroyed in
                        // OnGetOrdnance when the tween ends.
                        Transform parent = objectJunXieKu.gameObject.transform.parent;
						itemS.gameObject.transform.parent=gameObject.transform;
						objectJunXieKu.gameObject.transform.parent=gameObject.transform;
						TweenPosition twp=itemS.gameObject.GetComponent<TweenPosition>();
						twp.from=itemS.gameObject.transform.localPosition;
						twp.to = objectJunXieKu.transform.localPosition;
						twp.duration = 0.6f;
                        objectJunXieKu.gameObject.transform.parent = parent;
						twp.eventReceiver = gameObject;
						twp.callWhenFinished = "OnGetOrdnance";
						twp.Play(true);
					}
					playerOrdnanceBag.Remove(itemS);
					break;
				}
			}
		}
	}
	private void OnGetOrdnance(UITweener obj)
	{
		obj.enabled = false;
		NGUITools.SetActive(obj.gameObject, false);
		GameObject.Destroy(obj.gameObject);
		
		// The grid is only re-laid out here when no batch is pending. During playback,
		// callAddOrandnce does the final reposition instead.
		if(addOrdnances.Count == 0 && removeOrdnances.Count == 0 && playerOrdnanceBag.Count > 0)
		{
			table.Reposition();
		}
	}
	
	/// <summary>
	/// 清除所有物品;
	/// </summary>
	private void Clear(){
		if (playerOrdnanceBag!=null&&playerOrdnanceBag.Count>0) {
			foreach(WeiPaiItemInfo_G_Script itemScipt in playerOrdnanceBag) {
				Utils.SetActive(itemScipt.gameObject,false);
				GameObject.Destroy(itemScipt.gameObject);
			}
			playerOrdnanceBag.Clear();
		}
	}

	/// <summary>
	/// Index 1 opens scene 60025. Indexes 2 to 4 put notifsButton[index - 2] into state 1 for 2
	/// seconds and send request code index + 1. For example, index 3 uses notifsButton[1] and code
	/// 4, and the auto-patrol state goes with the request.
	/// </summary>
	private void OnPressWeiPaiOperation(int index)
	{
		switch(index)
		{
		case 1:
			SceneManager.Instance.loadScene(60025);
			break;
		case 2:
		case 3:
		case 4:
			notifsButton[index - 2].SetState(1, 2f);
			RequestFactory.SendPlayerOrdnanceRequest((byte)(index + 1), 0, 0, 0, 0,
			                                         Utils.IsActive(autoWeiPai), 0, 0);
			break;
		}
	}
	
	private void OnPressWeiPaiItem(OrdnanceBagResponse response)
	{
		// Request code 1 carries the pressed item's InstanceId.
		RequestFactory.SendPlayerOrdnanceRequest(1, 0, response.InstanceId, 0, 0,
		                                         Utils.IsActive(autoWeiPai), 0, 0);
	}
	/// <summary>
	/// 上人巡侦
	/// </summary>
	private void OnPressAutoWeiPai()
	{
		Utils.SetActive(autoWeiPai, !Utils.IsActive(autoWeiPai));
	}

	public GameObject objButtonZhangDaoLin;


	protected override void _OnStart()
	{
		base._OnStart();

		PlayerManager.instance.Regist(Property.gold,this, true);
		PlayerManager.instance.Regist(Property.money,this, true);
		PlayerManager.instance.Regist(Property.isSummonZhang,this, true);

		prefabeItem = PrefabComponentManager.instance.GetPrefabComponent (Param.WEIPAI_ITEM_HUMT);
		moveUpAlphaTips = PrefabComponentManager.instance.GetPrefabComponent(Param.OTHER_Tip1);
		RequestFactory.SendPlayerOrdnanceBagRequest (1, 0);
		// The cached task scene info is dropped when its first element is this scene's id.
		if(GameCache.cachedSceneInfoFromTask!=null&&GameCache.cachedSceneInfoFromTask[0]==SceneId){
			GameCache.cachedSceneInfoFromTask=null;
		}
	}

	/// <summary>
	/// 返回 
	/// </summary>
	public override void OnBack()
	{
        // The listeners are removed before the base back handling, so no further property updates
        // reach this closing view.
        PlayerManager.instance.Unregist(Property.gold, this);
		PlayerManager.instance.Unregist(Property.money, this);
		PlayerManager.instance.Unregist(Property.isSummonZhang, this);

        // This only empties the list. The item objects are not destroyed here.
        this.playerOrdnanceBag.Clear();

		base.OnBack();
		SceneManager.BackScene();
	}
	/// <summary>
	/// 依简回应属性
	/// </summary>
	/// <value>The yi jian re response.</value>
	public PlayerYiJianOrdnanceBagResponse YiJianReResponse{
		get{return yiJianResponse;}
		set{
			// Buttons are locked first; callAddOrandnce unlocks them once both queues have
			// drained.
			setButtonState(true);
			yiJianResponse=value;
			if(value!=null){
				// The repeating timer is only started when it is not already running, so a later
				// batch appends to the same queue. The first tick comes 0.1 s after the call,
				// after the loop below has queued the items.
				if(!IsInvoking("callAddOrandnce")&&value.PlayerOrdnanceBag.Count>0){
					InvokeRepeating("callAddOrandnce",0.1f,0.1f);
				}
				foreach(OrdnanceBagResponse item in value.PlayerOrdnanceBag){
					addOrdnances.Add(item);
				}
			}
		}
	}
	
	private PlayerYiJianOrdnanceBagResponse yiJianResponse;

	/// <summary>
	/// 上人召唤
	/// </summary>
	private void OnPressZhaoHuan()
	{
		// GetComponentsInChildren counts only active items by default, and sold items are
		// deactivated before being destroyed. With 16 or more active items, the summon is refused
		// with a tip.
		WeiPaiItemInfo_G_Script[] bagItems = table.GetComponentsInChildren<WeiPaiItemInfo_G_Script>();
		if(bagItems != null && bagItems.Length >= 16)
		{
			SceneManager.Instance.AddTips("空间已满，无法召唤");
			return;
		}

		RequestFactory.SendPlayerOrdnanceRequest(9, 3, 0, 0, 0, false, 0, 0);
	}

	/// <summary>
	/// List删除回应属性
	/// </summary>
	/// <value>The DelListResponse.<see cref="ListDeletePlayerOrdnanceResponse"/> instance.</value>
	public ListDeletePlayerOrdnanceResponse DelListResponse{
		set{
			ListDeletePlayerOrdnanceResponse list=value;
			if(list!=null&&list.ListOrdnance.Count>0){
				DeletePlayerOrdnanceResponse resp=list.ListOrdnance[0];
				// The first entry's IsPickup decides the mode for the whole list.
				if(resp.IsPickup){
					setButtonState(true);
					if(!IsInvoking("callAddOrandnce")&&list.ListOrdnance.Count>0){
						InvokeRepeating("callAddOrandnce",0.1f,0.1f);
					}
					foreach(DeletePlayerOrdnanceResponse resp0 in list.ListOrdnance){
						removeOrdnances.Add(resp0);
					}
				}else{
					// Non-pickup entries are deleted at once without per-item repositioning. A
					// single reposition follows the loop.
					foreach(DeletePlayerOrdnanceResponse resp0 in list.ListOrdnance){
						DelPlayerOrdnanceResponse(resp0,false,false);
					}
					table.Reposition();
				}
			}
		}
	}

	private void OnMessageTips(){
		callTip ();
	}

	private void callTip(){
		if(messages.Count>0){
			for(int i=0,j=messages.Count;i<j;i++){
				string message=messages[0];
				appendTip(message,i);
			}
		}
	}

	/// <summary>
	/// Each tick handles one entry, with additions taking priority over removals. When both queues
	/// are empty, it unlocks the buttons, re-lays the grid and cancels every pending Invoke on this
	/// behaviour.
	/// </summary>
	private void callAddOrandnce(){
		if(addOrdnances.Count>0){
			OrdnanceBagResponse resp=addOrdnances[0];
			AddOrdnanceBagResponse(resp);
			addOrdnances.RemoveAt(0);
		}else if(removeOrdnances.Count>0){
			DeletePlayerOrdnanceResponse resp=removeOrdnances[0];
			DelPlayerOrdnanceResponse(resp,false,false);
			removeOrdnances.RemoveAt(0);
		}else{
			setButtonState(false);
			if(playerOrdnanceBag.Count>0){
				table.Reposition();
			}
			CancelInvoke();
		}
	}
    public UILabel labelGold;
    public UILabel labelMoney;

    public GameObject objMoney;

	public void UpdatePlayerProperty(Property p, object value)
	{
		if (p == Property.money) 
        {
			// Convert.ToInt64 accepts any boxed numeric type for the value.
			labelMoney.text = Utils.dataConversion(System.Convert.ToInt64(value));
		} 
        else if (p == Property.gold) 
        {
			labelGold.text = Utils.dataConversion(Convert.ToInt64(value));
		}else if(p==Property.isSummonZhang){
			//导入令
			Utils.SetActive(objButtonZhangDaoLin,System.Convert.ToByte(value)>0);
		}
	}

	public GameObject objButtonHouGong;

	private void OnHouGong()
	{
		SceneManager.loadScene(60035);
	}
	/// <summary>
	/// 设置按钮状态
	/// </summary>
	private void setButtonState(bool isLocked){
		if(isLocked){
			foreach(UISprite spt in objectStopFunction){
				spt.color=lockColor;
				UIButtonEventScript button=spt.transform.parent.GetComponent<UIButtonEventScript>();
				button.enabled=false;
			}
		}else{
			foreach(UISprite spt in objectStopFunction){
				spt.color=Color.white;
				UIButtonEventScript button=spt.transform.parent.GetComponent<UIButtonEventScript>();
				button.enabled=true;
			}
		}
	}
}
