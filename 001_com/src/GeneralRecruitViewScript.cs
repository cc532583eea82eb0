/*
 * Runs the general-recruit scene. Server replies arrive through the Response setter: types 0 and 1
 * rebuild the row of cards, and later types store state in GameCache.RecruitGeneralList and reveal
 * the card the server picked. Cards are spawned one per tick by a repeating AddGeneralItem invoke.
 * They are shuffled by swapping positions and tweening into slot 2 and back, then one slot is sent
 * as a type 2 request. The viewLock flag blocks input while cards spawn, shuffle or reveal, and is
 * set again when each sequence ends. Auto mode chains type 4, refresh and pick requests until
 * autoCount reaches maxAutoCount or recruit_money falls below the refresh cost.
 */
using UnityEngine;
using System;

using com.think.data;
using com.think.data.cache;
using System.Collections.Generic;
using com.think.messages;

using com.think.manager.dialog;

using com.think.data.rule;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.data.prefab;
using com.think.data.MixedRule;

/**
 * 招募武将场景UI管理
 * */
public class GeneralRecruitViewScript : SceneViewer,PlayerPropertyUpdater {
	
	/// <summary>
	/// Prefab cache indexed by General_type. The Response setter allocates six slots, and
	/// AddGeneralItem fills a slot the first time that type appears.
	/// </summary>
	private UnityEngine.Object[] prfabsGeneralItem;
	
	/*grid*/
	public UIGrid grid;
	
	public UIButtonEventScript buttonRecruit;
	
	/*更换武将批次数*/
	public UIButtonEventScript buttonUpdate;
	
	/*兑换*/
	public UIButtonEventScript buttonExchange;
	/*标签金币数*/
	public UILabel labelGold;
	/*标签将魂数*/
	public UILabel labelJiangHun;
	/*标签玉石数*/
	public UILabel labelYuShi;
	
	/*武将玉石数*/
	public UILabel labelGeneralUpdateTip;
	public UILabel labelTeamNum;
	public UISprite spriteAuto;
	
	public UICheckbox mCheckYuShi;
	public UICheckbox mCheckYunBao;
	
	//自动 x 次
	public UILabel labelAutoRecruitGeneralTip;
	/// <summary>
	/// The auto_key mark is replaced with the remaining auto count, maxAutoCount - autoCount.
	/// </summary>
	private string auto_recruit_tip = "自动点将&次";
	private string auto_key = "&"; 
	
	/*将魂进度*/
	public UISlider sliderJiangHun;
	
	/*已经选中的武将*/
	public UIPanel panelSelection;
	
	public UnityEngine.GameObject mHideBgs;
	
	 /// <summary>
	 /// Spawn position for the next card. It is reset to zero on each rebuild and moves 205 units
	 /// right for every cached entry, skipped ones included, so each card keeps its slot position.
	 /// </summary>
	 Vector3  generalItemInitPoint = Vector3.zero;
	/// <summary>
	/// Shown alternately with viewTips1 by SetViewTips.
	/// </summary>
	private string viewTips = "武将品质由低到高分别为:[ffffff]白[-]、[50f8ff]蓝[-]、[ff00ff]紫[-]、[ffff00]金";
	
	//自动选择武将
	private bool AutoSelectioGeneral = false;
	
	/// <summary>
	/// Upper bound on chained auto recruits; AutoRecruitGeneral compares autoCount against it.
	/// </summary>
	public int maxAutoCount = 20;

	/*是否锁定操控*/
	public bool viewLock{get;set;}
	/*开始进行选择武将*/
	public bool startSelectionGeneral{get;set;}

/*可选择的武将*/
	private int currentGeneralIndex = 0;

	/// <summary>
	/// Accepts a slot only while viewLock is true. The type 2 request it sends carries no index;
	/// the stored slot is read when the type 2 reply arrives, to move the server's card into it.
	/// </summary>
	public int CurrentGeneralIndex {
		set{
				if(!viewLock) return;
				currentGeneralIndex = value;
				SendPlayerRecruitGeneralRequest ((byte)2,0);
		}
		get{return currentGeneralIndex;}
	}

	/*主要内容提示*/
	public UILabel labelViewTip;
	/*交替显示的两条提示文本*/
	private string viewTips1;
	/// <summary>
	/// Flipped on each SetViewTips call to pick which tip shows next.
	/// </summary>
	private bool showSecondTip = false;
	
	/// <summary>
	/// The card that is currently picked. It is set in AddGeneralItem when its id matches the
	/// cached GeneralId, or on a type 2 reply, and cleared by GeneralOperation(int).
	/// </summary>
	private GeneralRecruitItemScript activiteGeneral;
	
	//自动次数
	private int autoCount;

	/// <summary>
	/// The YU mark is replaced with the cost; the currency word is then swapped by Replace to match
	/// RefrashUseType.
	/// </summary>
	private string updateGeneralConsumeTips = "消耗&玉石";

	/// <summary>
	/// Costs from the last refresh reply, reused by OnActivate when the checkbox changes.
	/// </summary>
	private int mYunBaoCost;
	private int mYuShiCost;
	
	private string YU = "&";
	
	/// <summary>
	/// Sent as the last argument of every recruit request.
	/// </summary>
	private byte RefrashUseType = 1;
	/* 刷新的类型  1 玉石  2 元宝*/

	/*翻转计数器*/
	private int shuffleCount;
	
	public Transform tLight;
	
	public Transform tGeneral;
	
	/// <summary>
	/// Card position before GeneralType5 moved it, restored by OnResetGeneral.
	/// </summary>
	private Vector3 saveTempGeneral;
	
	/// <summary>
	/// True once the reveal enlargement has started. OnResetGeneral undoes the enlargement only
	/// while this is set.
	/// </summary>
	private bool isAniGeneral;
	
	private GameObject objGeneralLight;
	
	
	private string generalUpdateTips = string.Empty;

	/// <summary>
	/// List order is slot order. Shuffle keeps each card's General_Index equal to its list
	/// position.
	/// </summary>
	private List<GeneralRecruitItemScript> generalList = new List<GeneralRecruitItemScript>();
	/*每次创建一个武将*/
	private int generalCount = 0;

	/// <summary>
	/// Number of lines in the scrolling info tip and the current line, used by MoveInfoTip.
	/// </summary>
	private int infoLen = 1;
	private int infoIndex = 0;

	/// <summary>
	/// Kept as float so general_soul / threshold gives a fraction for the slider, e.g. 30 / 100 =
	/// 0.3.
	/// </summary>
	private float general_soul = 0;
	private float exchange_gold_general_threshold = 0;

	/// <summary>
	/// Generals the operation.
	/// </summary>
	/// <param name="keyEvent">Key event.</param>
	private void GeneralsOperation (int keyEvent)
	{
		// Every button event is ignored while a spawn, shuffle or reveal is running.
		if(!viewLock) return;
	
		switch (keyEvent) {
   /*返回*/
		case 1:
			this.OnBack ();

			global::SceneManager.Instance.loadScene(60083);
			break;
/*开始招募武将*/
		case 2:
				// The guard stops a second press from restarting a shuffle that is already
				// running.
				if(!startSelectionGeneral){
					startSelectionGeneral = true;
					viewLock = false;
					buttonRecruit.setEnable(false);
					buttonRecruit.setState(false);
					shuffleCount = 0;
					int generalItemSize = generalList.Count;
					for(int i=0;i<generalItemSize;i++){
						// Only the last card gets IsCallBack set, so exactly one card is flagged;
						// every card is turned face down.
						generalList[i].IsCallBack = i == (generalItemSize -1);
						generalList[i].IsOpen = false;
					}
					// Highlight ids are SceneId*1000 plus 100 for the recruit button or 101 for
					// the update button; e.g. scene 12 gives 12100 and 12101.
					this.SceneManager.closeHightLight(this.SceneId*1000 + 100);
				}
			break;
			/*刷新批次*/
		case 3:
			// Type 1 asks the server for a new batch; the reply goes through the Response setter's
			// rebuild branch.
			SendPlayerRecruitGeneralRequest ((byte)1, 0);
			this.SceneManager.closeHightLight(this.SceneId*1000+101);
			break;
		case 4://充军	
			// Generals below type 4 are dismissed at once. Type 4 and up need dialog confirmation,
			// which calls GeneralChongJun.
			if(activiteGeneral!=null){
				if(activiteGeneral.Response.General_type<4){
					this.GeneralOperation(4);	
				}else{
					DialogManager.instance.OpenDialog("这是极品武将喔，您确定要充军吗？",this.gameObject,"GeneralChongJun","OnCanelChongJun");
				}
			}
			break;
		}
	}


	private void OnActivate (bool isChecked)
	{
		// Reads the checkbox itself rather than isChecked, so a toggle of either box recomputes
		// the refresh currency and label.
		if(mCheckYuShi.isChecked){
			RefrashUseType =1;
			labelGeneralUpdateTip.text = "消耗"+mYuShiCost+"玉石";
		}
		else
		{
			RefrashUseType =2;
			labelGeneralUpdateTip.text = "消耗"+mYunBaoCost+"元宝";
		}
	}


	private void SendPlayerRecruitGeneralRequest(byte type , int general_id){
		
		RequestFactory.SendPlayerRecruitGeneralRequest(type,general_id,0,RefrashUseType);
	}

	

/// <summary>
/// Dialog confirm callback for dismissing a type 4 or higher general.
/// </summary>
private void GeneralChongJun(){
	this.GeneralOperation(4);
}
	


/// <summary>
/// Generals the operation.
/// </summary>
/// <param name="keyEvent">Key event.</param>
private void GeneralOperation (int keyEvent)
{
		// Sends the request with the active general's id and removes the card locally without
		// waiting for a reply. activiteGeneral must be non-null here.
		SendPlayerRecruitGeneralRequest((byte)keyEvent,activiteGeneral.Response.General_id);
		
		generalList.Remove(activiteGeneral);
	    DestroyImmediate(activiteGeneral.gameObject);
		activiteGeneral = null;
		global::SceneManager.Instance.createHighLight(this.SceneId*1000+101,this.buttonUpdate.gameObject.transform,1,1,0f,1f);
		Utils.SetActive(panelSelection.gameObject,false);
}
	
	/// <summary>
	/// Runs ten random pair swaps. GetRand makes bIndex differ from aIndex. Positions and list
	/// entries are swapped, then General_Index values are swapped back so each index matches its
	/// new slot: with a=1 and b=3, card B moves to slot 1 and gets index 1.
	/// </summary>
	private void Shuffle(){
		for(int i=0;i<10;i++){
			int aIndex = Utils.GetRand(0, generalList.Count -1);
			int bIndex = GetRand(aIndex,generalList.Count - 1);
			GameObject objA = generalList[aIndex].gameObject; 
			GameObject objB = generalList[bIndex].gameObject;
			Vector3 pointA = objA.transform.localPosition;
			Vector3 pointB = objB.transform.localPosition;
			objA.transform.localPosition = pointB;
			objB.transform.localPosition = pointA;
			generalList[aIndex] = objB.GetComponent<GeneralRecruitItemScript>();
			int aSaveIndex = generalList[aIndex].General_Index; 
			generalList[bIndex] = objA.GetComponent<GeneralRecruitItemScript>();
			int bSaveIndex = generalList[bIndex].General_Index;
			generalList[bIndex].General_Index = aSaveIndex;
			generalList[aIndex].General_Index = bSaveIndex;
		}
		
		// The cache is rebuilt in shuffled order, so replaying the cache later shows the same
		// layout.
		GameCache.RecruitGeneralList.GeneralList.Clear();
		
		for(int i=0;i<generalList.Count;i++){
			GameCache.RecruitGeneralList.GeneralList.Add(generalList[i].Response);
		}
	}
	
	/// <summary>
	/// Every card except slot 2 tweens onto slot 2's position over 0.2 s. Slot 2 is set to z -1
	/// meanwhile, and SetGeneralIndex puts it back to 0.
	/// </summary>
	public void ShuffleFrame(){
		Shuffle();
		Vector3 savePoint = generalList[2].gameObject.transform.localPosition;
		
		for(int i=0;i<generalList.Count;i++){
			if(i!=2){
				TweenPosition tw = generalList[i].gameObject.AddComponent<TweenPosition>();
				tw.from = generalList[i].gameObject.transform.localPosition;
				tw.to = savePoint;
				tw.duration = 0.2f;
				tw.eventReceiver = this.gameObject;
				// Only the last card's tween ends in the End chain, so SetGeneralIndex runs once.
				tw.callWhenFinished = i==(generalList.Count-1)?"ShuffleStateEnd1":"ShuffleState1";
				tw.Play(true);
			}
		}
		savePoint.z = -1f;
		generalList[2].gameObject.transform.localPosition = savePoint;
	}
	
	/// <summary>
	/// Plays the same tween in reverse, back to the card's own slot.
	/// </summary>
	private void ShuffleState1(TweenPosition tw){
		shuffleCount ++;
		tw.callWhenFinished = "ShuffleState2";
		tw.Play(false);
	}
	
	private void ShuffleStateEnd1(TweenPosition tw){
		tw.callWhenFinished = "ShuffleStateEnd2";
		tw.Play(false);
	}
	
	private void ShuffleStateEnd2(TweenPosition tw){
		// The last card's return finishing ends the shuffle.
		DestroyImmediate(tw);
		SetGeneralIndex();
	}

	private void ShuffleState2(TweenPosition tw){
		DestroyImmediate(tw);
	}

	/// <summary>
	/// Sets the index of the general.
	/// </summary>
	private void SetGeneralIndex(){
		// viewLock must be true before the CurrentGeneralIndex setter will accept a slot. In auto
		// mode a random slot is picked, which sends the type 2 request.
		shuffleCount = 0;
		viewLock = true;
		
		Vector3 point = generalList[2].gameObject.transform.localPosition;
		point.z = 0f;
		generalList[2].gameObject.transform.localPosition = point;
		if(AutoSelectioGeneral)
			CurrentGeneralIndex = Utils.GetRand(0,generalList.Count-1);
		generalList[2].FunctionId = 60017214;
	}

	/// <summary>
	///  Response.
	/// </summary>
	/// <value>The response.</value>
public PlayerRecruitGeneralResponse Response {
		
		// Types 0 and 1 rebuild the whole row. Higher types update the cache and act on the
		// existing cards.
		set{
			/*招募武将的操作反馈到达*/
			if (value.Type < 2) { //刷新武将批次
				generalItemInitPoint = Vector3.zero;
				ClearGeneralList();
				// Six slots indexed by General_type, so types 0 to 5 fit.
				if(prfabsGeneralItem == null){
					prfabsGeneralItem = new UnityEngine.Object[6];
				}
				// Stays locked until AddGeneralItem has spawned every card.
				viewLock = false;
				if(GameCache.RecruitGeneralList.GeneralList!=null){
					generalCount = 0;
					// The first card appears after 0.5 s, then one more every 0.1 s.
					InvokeRepeating("AddGeneralItem",0.5f,0.1f);
					// Recruit_state 0 enables the recruit button and highlights it. Any other
					// state disables it, and state 2 highlights the update button instead.
					if(GameCache.RecruitGeneralList.Recruit_state !=0){
						buttonRecruit.setEnable(false);
						buttonRecruit.setState(false);
						if(GameCache.RecruitGeneralList.Recruit_state == 2){
							this.SceneManager.createHighLight(this.SceneId*1000+101,this.buttonUpdate.transform,1,0,0f,1f);
						}
					}else{
						buttonRecruit.setEnable(true);
						buttonRecruit.setState(true);
						this.SceneManager.createHighLight(this.SceneId*1000+100,this.buttonRecruit.transform,1,0,0f,1f);
					}

				}
				// Stored so OnActivate can relabel without a new reply.
				this.mYuShiCost = value.Refresh_consume;
				this.mYunBaoCost = value.Refresh_gold;
			
				
				if(RefrashUseType == 1)
				{
					labelGeneralUpdateTip.text = Utils.replace(updateGeneralConsumeTips,YU,System.Convert.ToString(value.Refresh_consume)).Replace("元宝","玉石");
				}
				else
				{
					labelGeneralUpdateTip.text = Utils.replace(updateGeneralConsumeTips,YU,System.Convert.ToString(value.Refresh_gold)).Replace("玉石","元宝");
				}
				startSelectionGeneral = false;
			}

			else {
				// Copies only the fields the reply marks as set.
				if(value.__isset.recruit_state){
					GameCache.RecruitGeneralList.Recruit_state = value.Recruit_state;
				}
				if(value.__isset.generalId){
					GameCache.RecruitGeneralList.GeneralId = value.GeneralId;
				}

				// Finds the slot of the server's chosen general and swaps it with the clicked
				// slot. E.g. the player clicked slot 1 and the server's card sits in slot 3: their
				// positions and list entries trade places, but General_Index is not changed here.
				if (value.Type == 2) {
				int aimGeneralId = value.GeneralId;
				int currGeneralIndex = -1;
				
				//寻找目标武将 设置显示位置
				for(int i=0;i<generalList.Count;i++){
					if(generalList[i].Response.General_id == aimGeneralId){
						currGeneralIndex = generalList[i].General_Index;
						break;
					}
				}
				if(currGeneralIndex!= CurrentGeneralIndex){
					GameObject aimObj = generalList[currGeneralIndex].gameObject;
					GameObject currentObj = generalList[CurrentGeneralIndex].gameObject;
					Vector3 aimPoint = aimObj.transform.localPosition;
					Vector3 currentPoint = currentObj.transform.localPosition;
					aimObj.transform.localPosition = currentPoint;
					currentObj.transform.localPosition = aimPoint;
					
					generalList[currGeneralIndex] = currentObj.GetComponent<GeneralRecruitItemScript>();
					generalList[CurrentGeneralIndex] = aimObj.GetComponent<GeneralRecruitItemScript>();
				}
				viewLock = false;
				//进行特效显示
				
				float delayTime = 0.4f;
				foreach(GeneralRecruitItemScript item in generalList){
					if(item.Response.General_id == aimGeneralId){
						activiteGeneral = item;
						//添加闪烁效果
						if(this.addShine(item.Response)){
							// A shining general is enlarged by GeneralType5 after 1 s.
							// OpenGeneralAll is then pushed from 0.4 s to 1.4 s.
							saveTempGeneral = item.transform.localPosition;
							
							isAniGeneral = true;
							Invoke("GeneralType5",1.0f);
							delayTime ++;
							
						}
						activiteGeneral.IsActivite = true;
						break;
					}
				}
				Invoke("OpenGeneralAll",delayTime);
			
				}else if(value.Type==3 ){
					//刷新队伍人数
					Utils.SetActive(panelSelection.gameObject,false);
					// Shows current team size against the recruitGeneralSize limit.
					labelTeamNum.text = ""+GeneralManager.instance.GeneralSum()+" / "+  System.Convert.ToString(PlayerManager.instance.GetProperty(Property.recruitGeneralSize));

				}else if(value.Type == 4){//自动选择武将
					// Only auto mode reacts to type 4; Recruit_state 2 triggers the next refresh.
					if(AutoSelectioGeneral){
						if(value.Recruit_state == 2){
							AutoSendRecruitGeneral();
							Utils.SetActive(panelSelection.gameObject,false);
						}
					}
				}
			}
		}		
	}
	
	
	/// <summary>
	/// Replaces any previous light. Types 5 and up use GeneralShine1, lower types GeneralShine2.
	/// </summary>
	private void AddGeneralLight(){
		if(objGeneralLight != null){
			Destroy(objGeneralLight);
			objGeneralLight = null;
		}
		if(this.activiteGeneral!=null){
			objGeneralLight = Utils.getInst(this.tLight.gameObject,PrefabComponentManager.instance.GetPrefabComponent(activiteGeneral.Response.General_type>=5?Param.GeneralShine1:Param.GeneralShine2));
		}
	}
	
	/*武将类型5*/
	private void GeneralType5(){
		// Moves the picked card under tGeneral and onto its layer, then tweens it to (26, 13) at
		// 1.3x scale. Its notice pulses in ping-pong after 0.3 s, and the light is added when the
		// 0.3 s move ends.
		if(this.activiteGeneral!=null){
			this.activiteGeneral.transform.parent = this.tGeneral ;
			NGUITools.SetLayer(this.activiteGeneral.objGeneral,tGeneral.gameObject.layer);
			
			Vector3 point = this.activiteGeneral.transform.localPosition;
			point.z = 0f;
			this.activiteGeneral.transform.localPosition = point;
			
			Utils.SetActive(this.panelSelection.gameObject,true);
			
			TweenPosition tweenPosAnimator = this.activiteGeneral.gameObject.AddComponent<TweenPosition>();
			tweenPosAnimator.from = point;
			tweenPosAnimator.to = new Vector3(26, 13f, 0f);
			tweenPosAnimator.duration = 0.3f;

			TweenScale tweenScaleAnimator = this.activiteGeneral.gameObject.AddComponent<TweenScale>();
			tweenScaleAnimator.from = new Vector3(1f,1f,1f);
			tweenScaleAnimator.to = new Vector3(1.3f,1.3f,1f);
			tweenScaleAnimator.duration = 0.3f;
			
			TweenScale tweenScaleAnimator2 = this.activiteGeneral.notifGeneralRecurit.gameObject.AddComponent<TweenScale>();
			tweenScaleAnimator2.from = new Vector3(1f,1f,1f);
			tweenScaleAnimator2.to = new Vector3(1.3f,1.3f,1f);
			tweenScaleAnimator2.duration = 0.4f;
			
			tweenScaleAnimator2.style = UITweener.Style.PingPong;
			tweenScaleAnimator2.delay = 0.3f;
			
			Invoke("AddGeneralLight",0.3f);

		}
		
		
	}
	
	
	
	
	
	
	/*是否添加闪光*/
	private bool addShine(GeneralResponse response){
		
		// Picks the level band for the player and returns whether General_type and Star_lvl reach
		// the band's limit[0] and limit[1]. The comparisons treat levelKeys as ascending, in
		// dictionary enumeration order. E.g. keys 10, 30, 50: level 5 uses key 10, level 40 falls
		// in (30, 50] and uses key 30, and level 60 uses key 50.
		int star_lvl_type = response.General_type;
		int star_lvl = response.Star_lvl;
		//获取玩家等级
		int playerLevel = PlayerManager.instance.PlayerLevel;
		/*等级区间*/
		Dictionary<int,List<int>> recruiteGeneralTypeMap = RuleManager.instance.RecruiteGeneralTypeMap;
		List<int> levelKeys = new List<int>();
		foreach (int key in recruiteGeneralTypeMap.Keys) {
			levelKeys.Add(key);
		}
		/*区间数据不存在的话*/
		if(levelKeys.Count == 0){
			// With no band data, only types 5 and up shine.
			return response.General_type >= 5;
		}
		
		List<int> limit = null;
		int range = levelKeys.Count-1;
		if(playerLevel <= levelKeys[0]){
			limit = recruiteGeneralTypeMap[levelKeys[0]];
			if(star_lvl_type >= limit[0] && star_lvl >= limit[1]){
					return true;
			}
		}else if(playerLevel >=levelKeys[range]){
			limit = recruiteGeneralTypeMap[levelKeys[range]];
			if(star_lvl_type >= limit[0] && star_lvl >= limit[1]){
					return true;
			}
		}
		range--;
		for(int i = range ; i >= 0 ; i--){
			limit = recruiteGeneralTypeMap[levelKeys[i]];
			if(playerLevel > levelKeys[i] && playerLevel <= levelKeys[i+1]){
				if(star_lvl_type >=limit[0] && star_lvl >= limit[1]){
					return true;
				}else{
					return false;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Opens the general all.
	/// </summary>
	private void OpenGeneralAll(){
		
		// Flips every card except the picked one face up, then unlocks after 0.8 s.
		foreach(GeneralRecruitItemScript item in generalList){
			if(!item.IsActivite){
				item.IsOpen = true;
			}
		}
		
		Invoke("UnLockView",0.8f);
	}
	
	private void UnLockView(){
		// In auto mode, a picked general below type 4 is dismissed and the chain goes on.
		// Otherwise the view simply unlocks.
		if(AutoSelectioGeneral){
			if(this.activiteGeneral!=null){
				if(this.activiteGeneral.Response.General_type < 4){
					AutoRecruitGeneral();
					return;
				}
			}
		}
		viewLock = true;
	}

	//自动招募武将
	private void AutoRecruitGeneral(){
		viewLock = true;
		// Post-increment compares the old count, so with maxAutoCount 20 it runs for old counts 0
		// to 19. The check also needs recruit_money of at least the cached Refresh_consume; if
		// either fails, nothing is sent.
		if( autoCount++ < maxAutoCount && Convert.ToInt32( PlayerManager.instance.GetProperty(Property.recruit_money)) >=GameCache.RecruitGeneralList.Refresh_consume ){
		 	labelAutoRecruitGeneralTip.text =	Utils.replace(auto_recruit_tip,auto_key,Convert.ToString(maxAutoCount - autoCount));
				// A false result turns auto mode off.
				if(!this.GeneralOperation(4,activiteGeneral)){
					OnAutoFight();
				}
		}
	}
	
/// <summary>
/// Automatics the send recruit general.
/// </summary>
	private void AutoSendRecruitGeneral(){
		// Requests a refresh, and turns auto mode off once the cap is reached.
		GeneralsOperation(3);
		if (autoCount == maxAutoCount) {
						this.OnAutoFight ();
				}
	}

	/// <summary>
	/// Sets the view tips.
	/// </summary>
	private void SetViewTips(){
		// Shows one tip and flips the flag, so consecutive calls alternate.
		labelViewTip.text = showSecondTip ? viewTips1 : viewTips;
		showSecondTip = !showSecondTip;
	}
	

	/// <summary>
	/// Adds the general item.
	/// </summary>
	private void AddGeneralItem()
	{
		// Creates one card per invoke tick. When Recruit_state is 2, the entry matching GeneralId
		// is skipped, but the x offset still advances so the other cards keep their slots.
		if(generalCount < GameCache.RecruitGeneralList.GeneralList.Count){
			if(!(GameCache.RecruitGeneralList.Recruit_state == 2 && GameCache.RecruitGeneralList.Recruit_state == 2 
				&&GameCache.RecruitGeneralList.GeneralId == GameCache.RecruitGeneralList.GeneralList[generalCount].General_id)){
					GeneralResponse response = GameCache.RecruitGeneralList.GeneralList[generalCount];
					
					if(prfabsGeneralItem[response.General_type] == null){
						// The prefab key is GENERAL_Recruit_ITEM_TRAIT1 offset by General_type.
						prfabsGeneralItem[response.General_type] = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_Recruit_ITEM_TRAIT1+response.General_type);
					}
					
					GameObject genreralObj = Utils.getInst(this.grid.gameObject,prfabsGeneralItem[response.General_type]);
					genreralObj.transform.localPosition = generalItemInitPoint;
				
					GeneralRecruitItemScript script = genreralObj.GetComponent<GeneralRecruitItemScript>();
					// The index is the list size at add time, so a skipped entry shifts the later
					// indexes down.
					script.General_Index = generalList.Count;
					script.MViewer = this;
					script.Response = response;
					generalList.Add(script);
					if(script.Response.General_id == GameCache.RecruitGeneralList.GeneralId){
						script.IsActivite = true;
						activiteGeneral = script;
					}
					
					
					// The PlayerPrefs flag makes the third card get its notice only once for this
					// device.
					if(this.generalCount == 2 && PlayerPrefs.GetInt("FirstRecruit")!= 1){
						FunctionNotify functionNotify = genreralObj.AddComponent<FunctionNotify>();
						functionNotify.FunctionId = 60017003;
						
						PlayerPrefs.SetInt("FirstRecruit",1);
					}
			}
			generalItemInitPoint.x += 205;
			generalCount++;
		}else{
			// All entries are done: stop ticking and unlock. In auto mode with at least 5 cards,
			// the shuffle starts at once.
			CancelInvoke("AddGeneralItem");
			viewLock = true;
			if(this.AutoSelectioGeneral && generalList.Count >= 5){
				GeneralsOperation(2);
			}
		}
	}


	/// <summary>
	/// Clears the general list.
	/// </summary>
	private void ClearGeneralList(){
		// Destroy takes effect at frame end, but each card leaves the list immediately.
		while(generalList.Count > 0){
			Destroy(generalList[0].gameObject);
			generalList.RemoveAt(0);
		}
	}
	
	/*注册监听 获取场景元素的信息*/
	protected override void _OnStart(){
		base._OnStart();
		//注册将魂值进行刷新
		PlayerManager.instance.Regist(Property.gold,this,true);
		
		
		PlayerManager.instance.Regist(Property.general_soul,this,true);
		
		PlayerManager.instance.Regist(Property.exchange_gold_general_threshold,this,true);
		PlayerManager.instance.Regist(Property.recruit_money,this,true);
		//注册兵团人数 recruitGeneralSize
		PlayerManager.instance.Regist(Property.recruitGeneralSize,this,true);

		labelAutoRecruitGeneralTip.text =	Utils.replace(auto_recruit_tip,auto_key,Convert.ToString(maxAutoCount - autoCount));
		// Without a cached list, type 0 is requested from the server. Otherwise the cache is
		// replayed as a type 0 reply to rebuild the row locally.
		if(GameCache.RecruitGeneralList == null ||(GameCache.RecruitGeneralList!=null && !GameCache.RecruitGeneralList.__isset.generalList)){
			//请求招募武将数据
			SendPlayerRecruitGeneralRequest((byte)0,0);
		}else{
			GameCache.RecruitGeneralList.Type = 0;
			this.Response =  GameCache.RecruitGeneralList;
		}
		
		SetInfoTip(MixedRuleManager.instance.GetContentById(2));
	}
	
	private void SetInfoTip(string tip)
	{
		if(string.IsNullOrEmpty(tip)){
			return;
		}
		string[] tips = tip.Split('\n');
		infoLen = tips.Length;
		labelViewTip.text = tip;
		// After 4 s and every 4 s after that, the label scrolls one line.
		InvokeRepeating("MoveInfoTip",4,4);
	}
	
	/// <summary>
	/// Each tick moves the label up 36 units. After the last line it restarts with a tween from y
	/// -15 to 15. With 3 lines, ticks 1 and 2 scroll up and tick 3 restarts.
	/// </summary>
	private void MoveInfoTip()
	{
		infoIndex ++;
		TweenPosition twp =labelViewTip.gameObject.GetComponent<TweenPosition>();
		if(twp == null){
			twp = labelViewTip.gameObject.AddComponent<TweenPosition>();
		}
		Vector3 fromPoint = labelViewTip.transform.localPosition;
		Vector3 toPoint = new Vector3(fromPoint.x,fromPoint.y + 36f,fromPoint.z);        
		twp.Reset();
		if(infoIndex >= infoLen ){
			infoIndex = 0;
			fromPoint = new Vector3(0f,-15f,-0.5f);
			toPoint = new Vector3(0f,15f,-0.5f);
		}
		twp.from = fromPoint;
		twp.to = toPoint;
		twp.Play(true);
	}
	
	/// <summary>
	/// Unregisters the same five properties _OnStart registered and closes both highlights.
	/// </summary>
	protected override void _OnDestroy(){
		PlayerManager.instance.Unregist(Property.gold,this);
		PlayerManager.instance.Unregist(Property.general_soul,this);
		PlayerManager.instance.Unregist(Property.exchange_gold_general_threshold,this);
		PlayerManager.instance.Unregist(Property.recruit_money,this);
		PlayerManager.instance.Unregist(Property.recruitGeneralSize,this);
		this.SceneManager.closeHightLight(this.SceneId*1000+101);
		this.SceneManager.closeHightLight(this.SceneId*1000+100);
		base._OnDestroy();
	}


	/// <summary>
	/// Updates the player property.
	/// </summary>
	/// <param name="p">P.</param>
	/// <param name="value">Value.</param>
	public void UpdatePlayerProperty(Property p, object value){
		if(p == Property.gold){
			labelGold.text = Convert.ToString(value);
		}else if(p== Property.general_soul){
			general_soul = Convert.ToInt32(value);
			// Skipped while the threshold is 0, so the slider never divides by zero.
			if(exchange_gold_general_threshold != 0){
				labelJiangHun.text = general_soul+"/"+exchange_gold_general_threshold;
				sliderJiangHun.sliderValue = general_soul/exchange_gold_general_threshold;
			}
		}else if(p == Property.exchange_gold_general_threshold){
			exchange_gold_general_threshold = Convert.ToInt32(value);
			if(exchange_gold_general_threshold !=0){
				labelJiangHun.text = general_soul+"/"+exchange_gold_general_threshold;
				sliderJiangHun.sliderValue =  general_soul/exchange_gold_general_threshold;	
			}
		}else if(p == Property.recruit_money){
			labelYuShi.text = Convert.ToString(value);
		}else if(p == Property.recruitGeneralSize){
			labelTeamNum.text = ""+GeneralManager.instance.GeneralSum()+" / "+   Convert.ToString(value);
		}
		
	}
	
	/// <summary>
	/// Gets the rand.
	/// </summary>
	/// <returns>The rand.</returns>
	/// <param name="data">Data.</param>
	private int GetRand(int data , int maxDate){
		
		// Draws again until the result differs from data.
		int index = Utils.GetRand(0,maxDate);
		if(index != data){
			return index;
		}else{
			return GetRand(data,maxDate);
		}
	}


	/// <summary>
	/// Generals the operation.
	/// </summary>
	/// <returns><c>true</c>, if operation was generaled, <c>false</c> otherwise.</returns>
	/// <param name="keyEvent">Key event.</param>
	/// <param name="gen">Gen.</param>
	public bool GeneralOperation(int keyEvent, GeneralRecruitItemScript gen){
		
		int generalSize = Convert.ToInt32( PlayerManager.instance.GetProperty(Property.recruitGeneralSize));
		// Type 3 is refused with a tip about the next team size when the team is already full.
		if(keyEvent == 3 && GeneralManager.instance.GeneralSum() >= generalSize ){
			
			string tips = RuleManager.instance.getRecruitNextGeneralTip((generalSize+1));
			global::SceneManager.Instance.AddTips(tips);
			return false;
		}else{
		
			// Dismissing a type 4 or higher general first asks for confirmation.
			if(keyEvent == 4 && activiteGeneral.Response.General_type >= 4){
				DialogManager.instance.OpenDialog("这是极品武将喔，您确定要充军吗？",this.gameObject,"GeneralChongJun","OnCanelChongJun");
				return false;
			}
		
		isAniGeneral = false;
		GeneralOperation(keyEvent);
		return true;
		}
	}
	
	
	
 	//重置 武将选择
	private void OnResetGeneral(){
		// Undoes GeneralType5: returns the card to the grid at its saved position, removes its
		// tweens, resets both scales and destroys the light.
		Utils.SetActive(this.panelSelection.gameObject,false);
		
		if(activiteGeneral!=null && isAniGeneral){
			activiteGeneral.transform.parent = this.grid.transform;
			activiteGeneral.transform.localPosition = saveTempGeneral;
			
			TweenScale tScale = activiteGeneral.gameObject.GetComponent<TweenScale>();
			if(tScale) {
				Destroy(tScale);
			}
		
			TweenScale tScale2 = activiteGeneral.notifGeneralRecurit.gameObject.GetComponent<TweenScale>();
			if(tScale2){
				Destroy(tScale2);
			}
			activiteGeneral.notifGeneralRecurit.transform.localScale = new Vector3(1f,1f,1f);			
			
			
			TweenPosition tPos = activiteGeneral.gameObject.GetComponent<TweenPosition>();
			if(tPos){
				Destroy(tPos);
			}
			
			activiteGeneral.transform.localScale = new Vector3(1f,1f,1f);
			
			if(objGeneralLight != null){
				Destroy(objGeneralLight);
				objGeneralLight = null;
			}
			
			
		}
			
		
	}
	
	/// <summary>
	/// Ons the auto fight.
	/// </summary>
 	private void OnAutoFight(){

		// Toggles auto mode and its button sprite. Turning it off resets the count and the
		// remaining-count label.
		AutoSelectioGeneral = !AutoSelectioGeneral;
		
	
			spriteAuto.spriteName = 	AutoSelectioGeneral?"10116":"10115";
			
			
	
		
		if(!AutoSelectioGeneral){
			autoCount = 0;
			labelAutoRecruitGeneralTip.text =	Utils.replace(auto_recruit_tip,auto_key,Convert.ToString(maxAutoCount - autoCount));
		}
	}
	
}
