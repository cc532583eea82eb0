/*
 * Plays back a battle that arrives fully resolved, as a timed list of FightActionResponse entries.
 * Setting Response builds one SoliderGroup per entry in GameCache.fightResp for each side.
 * OnBeginFight then lets Update run a state machine on fightState, at most once per
 * MParnt.duration*speedRate seconds. For each action it picks the attacker and target, may show a
 * skill declaration or charge effect, lets the attacker act, hands each HarmTargetResponse to its
 * group and waits for the hits before moving to the next action. When the list runs out and the
 * last hits finish, EndFight hides the losing side and opens the result scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.data.prefab;
using com.think.manager.solider;
using com.think.manager.guide;
using com.think.messages;

/**
 * 战斗场景
 */ 
public class FightScene : MonoBehaviour {
	//震动对象
	public GameObject objFightShaker;
	//士兵群父容器
	public GameObject soliderParent;
	//军师特效
	public GameObject prefabFrontAdviser;
	public GameObject prefabBackAdviser;
	public GameObject prefabBackSkillDeclaration;
	public GameObject prefabFrontSkillDeclaration;
	public FightMix fightMix;
	public Animation cameraAnimation;
	public FightBannerScript bannerInfo;
	private Animation aa;
	public Transform[] attackerTrans;
	public Transform[] defenderTrans;
	public Transform[] tempAttackerTrans;
	public Transform[] tempDefenderTrans;
	public Transform[] moveStartAttackerTrans;
	public Transform[] moveStartDefenderTrans;
	//我方和敌方， 可能是空对象
	private SoliderGroup[] fssMe;
	private SoliderGroup[] fssEnemy;
	//战斗列表
	private List<FightActionResponse> actions;
	/// <summary>
	/// Index into actions; it advances only in the Target_End state, so each action plays fully
	/// before the next starts.
	/// </summary>
	private int actionIndex;
	//战斗阶段状态
	private FightAction fightState;
	//战斗单元
	private FightActionResponse action;
	//战斗攻击者
	private SoliderGroup attacker;
	//战斗目标
	private SoliderGroup target;
	private List<SoliderGroup> targetList;
	//屏幕震动效果
	public Animation shakeAnim;
	private GameObject parentSkillDeclaration;
	//是否结束战斗
	private bool isEndFight;

	public GameObject objAdviser;
	public FightView MParnt{
		get;
		set;
	}
	/**
	 *  初始打开动画，参数对应动画index，c1~c6
	 */
	private void InitCamera(int index)
	{
		// The index is 1-based: index 3 activates mCameraPath[2] and disables all the others,
		// while 0 or an index past the end disables every path.
		for(int i=0;i<mCameraPath.Length;i++){
			if(index-1 == i){
				mCameraPath[i].SetActive(true);
			}
			else{
				mCameraPath[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// MParnt must be assigned before this setter runs. It registers this scene with the skill
	/// creator so spawned effects can read MParnt.speedRate, then rebuilds the whole fight through
	/// Init.
	/// </summary>
	public PlayerFightResponse Response {
		get{
			return response;
		}
		set{
			response = value;
			MParnt.skillCreator.FightQueue = this;
			Init();
		}
	}

	/// <summary>
	/// lastPerTurn and lastWaitForHarm add up the seconds between Update ticks, last holds the
	/// Time.time of the previous tick, and isEndPlayLoad gates Update until StartFight runs.
	/// </summary>
	private float wfrt;
	private float lastPerTurn;
	private float lastWaitForHarm;
	private float last;
	private float lastBeFightWaitTime;
	private bool isEndPlayLoad;
	/// <summary>
	/// While true, the end-of-fight check in Update holds off so the kill-all animation can play
	/// out.
	/// </summary>
	private bool isPlayKillEnemyAll;
	/// <summary>
	/// Runs 4 seconds after Init, reopening the fightMix that Init closed.
	/// </summary>
	private void InitAdviser(){
		Utils.SetActive(objAdviser,true);
		if(fightMix != null)fightMix.IsOpen = true;
	}
	/// <summary>
	/// This overload takes no arguments, so calls elsewhere that pass a GameObject still bind to
	/// UnityEngine.Object.Destroy.
	/// </summary>
	private void Destroy(){
		SoliderManager.instance.clearSoliderTexture();
		SoliderManager.instance.clearAllDefenderAtlas();
		GameCache.fightResp = null;
	}
	/// <summary>
	/// Does nothing while response is null. When either entry-move array is set, the fight starts
	/// in Attacker_Enter so the entry walk plays before the first turn.
	/// </summary>
	private void Init(){
		if(response != null){
			InitCamera(response.Fight_animation);
			Utils.SetActive(soliderParent, true);
			bannerInfo.Response = response;
			initQueue();
			actions = response.FightActionList;
			actionIndex = 0;
			if(moveStartAttackerTrans!=null || moveStartDefenderTrans!=null)
			{
				fightState = FightAction.Attacker_Enter;
			}else
				fightState = FightAction.Init;

			isEndFight = false;
			isPlayKillEnemyAll = false;
			wfrt = 0;
			if(fightMix != null){
				fightMix.IsOpen = false;
			} 
			Invoke("InitAdviser",4f);
		}
		
	}
	public GameObject[] mCameraPath;
	private PlayerFightResponse response;
	private bool isBegin;
	/// <summary>
	/// Update checks isEndPlayLoad, so fight ticks begin from this point.
	/// </summary>
	private void StartFight(){
		isEndPlayLoad = true;
		isEndFight = false;
	}
	public bool isStopFight = false;
	/// <summary>
	/// Restores normal time scale and cancels any pending delayed EndFight so the result scene is
	/// not loaded twice. On a win, active enemy groups are hidden and surviving own heads release
	/// their buffers; on a loss it is the other way round.
	/// </summary>
	public void EndFight(){
		Time.timeScale = 1f;
		isEndFight = true;
		CancelInvoke("SetActiveFightResultButton");
		CancelInvoke("EndFight");
		Utils.SetActive(objAdviser.gameObject,false);
		releaseSkill();
		if (response.IsSucc){
			for(int i=0;i<fssEnemy.Length ;i++)
			{
				if(Utils.IsActive(fssEnemy[i].gameObject,true))
				Utils.SetActive(fssEnemy[i].gameObject,false);
			}
			for(int i=0;i<fssMe.Length ;i++){
				if(Utils.IsActive(fssMe[i].gameObject,true))
				fssMe[i].sHead.releaseBuffer();
			}
		}else{
			for(int i=0;i<fssMe.Length;i++){
				if(Utils.IsActive(fssMe[i].gameObject,true))
				Utils.SetActive(fssMe[i].gameObject,false);
			}
			for(int i=0;i<fssEnemy.Length;i++)
			{
				if(Utils.IsActive(fssEnemy[i].gameObject,true))
				fssEnemy[i].sHead.releaseBuffer();
			}
		}
		// The byte is 1 for a win and 2 for a loss.
		GuideManager.instance.setGeneralId(response.General_id,response.IsSucc?(byte)1:(byte)2);
		// The guide starts only when the response flags both borrowGeneralList and guideId as set.
		if(response.__isset.borrowGeneralList && response.__isset.guideId)
		{
			GuideManager.instance.activeGuideFromOutside(response.GuideId, null, null);
		}

		FightResultOperationScript s = SceneManager.Instance.loadScene<FightResultOperationScript>(60013) ;
		if(s != null)
			s.Response = response;
	}
	private void OnShowResult(){
		FightResultOperationScript s = SceneManager.Instance.loadScene<FightResultOperationScript>(60013) ;
		if(s != null)
			s.Response = response;
	}
	/// <summary>
	/// Replays the same response. Clear destroys the groups and HUD children, then Init rebuilds
	/// them. isBegin is reset so the OnBeginFight guard lets this second start through, and the UI
	/// tween starts 0.15 s later.
	/// </summary>
	public void PlayBack(){
		Clear();
		response.IsPass = true;
		Init();
		isEndPlayLoad = false;
		isEndFight = false;
		isBegin = false;
		OnBeginFight();
		MParnt.fightInfo.activateRevert.enabled = true;
		MParnt.fightInfo.activateRevert.OnStart();
		Invoke("StartUI",0.15f);
	}
	private void StartUI(){
		MParnt.fightInfo.activateTween.OnStart();
	}

	/// <summary>
	/// Old groups are destroyed immediately rather than at the end of the frame, so GetSolider
	/// cannot find them when lookups run during the rebuild.
	/// </summary>
	private void initQueue(){
		if(this.fssMe != null)
		{
			foreach(SoliderGroup s in this.fssMe)
			{
				DestroyImmediate(s.gameObject);
			}
			this.fssMe = null;
		}
		if(this.fssEnemy != null)
		{
			foreach(SoliderGroup s in this.fssEnemy)
			{
				DestroyImmediate(s.gameObject);
			}
			this.fssEnemy = null;
		}
		this.initQueue(out this.fssMe, GameCache.fightResp.AttackerFriend, soliderParent, attackerTrans,tempAttackerTrans,moveStartAttackerTrans, false);
		this.initQueue(out this.fssEnemy, GameCache.fightResp.TargetFriend, soliderParent, defenderTrans,tempDefenderTrans,moveStartDefenderTrans, true);
	}

	/// <summary>
	/// Byte keys below 21 are troop slots: key 4, for example, spawns at moveStartTrans[4] when
	/// that array exists, or else at mTrans[4], and keeps mTrans[4] as its home position. Because
	/// the key indexes every Transform array directly, each array needs more entries than the
	/// largest key. Keys of 21 or more become the side's adviser under the parent of slot 9, using
	/// the front prefab for the enemy and the back prefab for the own side.
	/// </summary>
	private void initQueue(out SoliderGroup[] fss, Dictionary<byte, FightFriendDataResponse> map, GameObject parent, Transform[] mTrans,Transform[] beAttackTrans,Transform[] moveStartTrans,bool isEnemy){
		int count = map.Count;
		fss = new SoliderGroup[count];
		int a = 0;
		foreach(byte b in map.Keys){
			if (b >= 0 && b < 21){
				Transform mTransNext = mTrans[b];
				if(moveStartTrans!=null)
				{
					mTransNext = moveStartTrans[b];
				}
				// The prefab path depends only on the side.
				string url = "Prefabs/component/fight/" + (isEnemy ? "Defender" : "Attacker");
				GameObject go = Utils.getInst(parent,Resources.Load(url),mTransNext);
				go.name = go.name + "-" + b;
				fss[a] = go.GetComponent<SoliderGroup>();
				fss[a].FightQueue = this;
				fss[a].GroupIndex = b;
				fss[a].isEnemy = isEnemy;
				fss[a].CachePosition = mTrans[b].localPosition;
				fss[a].beAttackPosition = beAttackTrans[b];
				if(moveStartTrans!=null)
				{
					fss[a].moveEndPosition = mTrans[b];
					fss[a].moveStartPosition = moveStartTrans[b];
				}
				FightFriendDataResponse sData = map[b];
				// Only the group whose Role_instance_id equals the response's Leader_id is marked
				// as leader.
				fss[a].IsLeader = sData.Role_instance_id == response.Leader_id;
				short sId = sData.Category;
				short imageId = sData.Image;
				SoliderItem item = SoliderManager.instance.getSoliderItem(sId);
				fss[a].soliderConfig = item;
				fss[a].hideSoliderUI = !MParnt.hideSoliderUI;
				fss[a].Information = sData;
				a++;
			}
			else
			{
				Transform mTransNext = mTrans[9];
				Utils.SetActive(mTransNext.parent.gameObject, true);
				GameObject go = Utils.getInst(mTransNext.parent.gameObject, isEnemy ? prefabFrontAdviser:prefabBackAdviser, mTransNext);
				fss[a] = go.GetComponent<SoliderGroup>();
				fss[a].FightQueue = this;
				fss[a].GroupIndex = b;
				fss[a].isEnemy = isEnemy;
				FightFriendDataResponse sData = map[b];
				fss[a].Information = sData;
				a++;
			}
		}
	}
	/// <summary>
	/// Runs once per Init cycle; PlayBack clears isBegin to allow another start.
	/// </summary>
	public void OnBeginFight(){
		if(isBegin)
			return;
		isBegin = true;
		StartFight();
	}

	private void FightMoveEnd(TweenPosition tp){
		DestroyImmediate(tp);
	}

	/// <summary>
	/// Moves the state to Attacker_Doing so Update waits for attacker.IsFightActionOver. Advisers
	/// skip the audio because the adviser branch of initQueue never sets soliderConfig.
	/// </summary>
	public void beginAttack(){
		if(isEndFight)return;
		fightState = FightAction.Attacker_Doing;
		//是否播放技能,并显示技能光环
		if(action.SkillID > 0){
			attacker.UseSkill = true;
			attacker.SkillName = action.SkillName;
		}else{
			attacker.UseSkill = false;
		}
		attacker.SetFightAction(FightAction.Fight);
		attacker.AttackEffect = action.AttackerEffect;
		//播放音效
		if(!attacker.isAdviser)
			playFightAudio(attacker.soliderConfig.Audio);
	}

	/// <summary>
	/// An audio index of 0 means no sound; the sound also needs GameCache.playAduio.
	/// </summary>
	private void playFightAudio(byte audioIndex){
		if(audioIndex > 0 && GameCache.playAduio){
			AudioClip audioClip = SceneManager.Instance.loadAudioClip(audioIndex);
			if(audioClip != null){
				NGUITools.PlaySound(audioClip,1f,1f);
			}
		}
	}
	/// <summary>
	/// The attacker walks to the target's beAttackPosition only for plain attacks: SkillID 0,
	/// AttackerEffect not 4, and isMoveToAttack true. Skill attacks park the state in Wait while
	/// the charge effect plays; with speedRate 0.5 the attack starts 0.6 s later. When
	/// MParnt.skipSkill is set, the attack starts at once.
	/// </summary>
	private void beginAttackTarget(){
		if(isEndFight)return;
		if(action.SkillID == 0 && action.AttackerEffect != 4 && attacker.isMoveToAttack()){
			attacker.MoveTargetPosition = target.beAttackPosition.localPosition;
			attacker.IsNeedMove = true;
		}else{
			attacker.IsNeedMove = false;
		}

		if(action.SkillID > 0){
			fightState = FightAction.Wait;
			if(!attacker.isAdviser)
				playFightAudio(attacker.soliderConfig.AudioSkill);
			if(!MParnt.skipSkill){
				//技能前置 XQ
				AddXiQi();
				Invoke("beginAttack",1.2f * MParnt.speedRate);
			}
			else{
				beginAttack();
			}
		}else{
			beginAttack();
		}
	}
	/// <summary>
	/// The object is kept so that releaseSkill can destroy it when the fight ends.
	/// </summary>
	private void AddXiQi(){
		objXiQi = MParnt.skillCreator.createXiQiS(attacker);
	}

	/// <summary>
	/// Enemy groups in slots 0 to 8 are marked as in the scene without moving. Own groups in those
	/// slots tween from their start slot to their end slot, each one delayed by one more
	/// movePersonDelay: with moveAttackerDelay 0.5 and movePersonDelay 0.2, they start at 0.5, 0.7,
	/// 0.9 s.
	/// </summary>
	private void moveToEnterScene(){
		float lastMoveTime = 0f;
		if(moveStartDefenderTrans!=null)
		for(int i=0;i<fssEnemy.Length;++i)
		{
			if(fssEnemy[i].GroupIndex>=0 && fssEnemy[i].GroupIndex<9)
			fssEnemy[i].IsInScene = true;
		}
		if(moveStartAttackerTrans!=null)
		{
			lastMoveTime=0f;
			for(int i=0;i<fssMe.Length;++i){
				if(fssMe[i].GroupIndex>=0 && fssMe[i].GroupIndex<9)
				{
					fssMe[i].SetFightAction(FightAction.Move);
					TweenPosition tp = fssMe[i].GetComponent<TweenPosition>();
					if(tp == null)tp = fssMe[i].gameObject.AddComponent<TweenPosition>();
					tp.method = UITweener.Method.Linear;
					tp.from = fssMe[i].moveStartPosition.localPosition;
					tp.to = fssMe[i].moveEndPosition.localPosition;
					tp.duration = MParnt.moveDuration;
					tp.delay = MParnt.moveAttackerDelay+lastMoveTime;
					lastMoveTime+=MParnt.movePersonDelay;
					tp.eventReceiver = fssMe[i].gameObject;
					tp.callWhenFinished = "EndEnterIn";
					// Reset comes before Play so that a reused tween starts again from its from
					// position.
					tp.Reset();
					tp.Play(true);
					fssMe[i].AddHeiCheng();
					// 移动到场景中
					fssMe[i].IsInScene = true;
				}
			}
		}
		
		// Allows five stagger steps, which is the start delay of the sixth moving group.
		Invoke("EndMoveAttacker",MParnt.moveDuration+MParnt.moveEndToFightDelay+MParnt.moveAttackerDelay+MParnt.movePersonDelay*5);
	}

	/// <summary>
	/// Sends Update to the Init state, which starts the first turn.
	/// </summary>
	private void EndMoveAttacker()
	{
		fightState = FightAction.Init;
	}

	/// <summary>
	/// The time value is the gap since the previous tick, and the accumulating states add it up.
	/// Once every action has played, the targets of the last action are checked. When their hits
	/// are done and no kill-all is playing, EndFight is scheduled after waitForResultTime and
	/// isEndFight stops further ticks.
	/// </summary>
	private void Update(){
		if(!isStopFight && isEndPlayLoad && !isEndFight && (Time.time > last + MParnt.duration*MParnt.speedRate)){
			float time = Time.time - last;
			last = Time.time;

			if(actions != null){
				if(actionIndex < actions.Count){
					switch(fightState){
					case FightAction.Init:
						// 战斗初始化
						fightState = FightAction.Attacker_Begin;
						InitTurn();
						break;
					case FightAction.Attacker_Enter:
						fightState = FightAction.Wait;
						moveToEnterScene();
						break;
					// If the attacker is not found among the active groups, the attack step is
					// skipped and the hits still apply.
					case FightAction.Attacker_Begin:
						// 回合开始
						//是否播放军师技能动画
						if(attacker != null){
							createAdviserSkill();
						}else{
							fightState = FightAction.Target_Begin;
							lastWaitForHarm = 0f;
						}
						break;
					// After the attacker's animation ends, this state waits a further
					// waitForHarm*speedRate seconds, then applies the attacker's new anger value.
					case FightAction.Attacker_Doing:
						// 攻击者战斗中
						if(attacker.IsFightActionOver){
							lastWaitForHarm += time;
							if(lastWaitForHarm >= MParnt.waitForHarm * MParnt.speedRate){
								lastWaitForHarm = 0f;
								attacker.sHead.AngerValue = action.AttackerDander;
								fightState = FightAction.Target_Begin;
							}
						}
						break;
					case FightAction.Target_Begin:
						// 目标开始战斗
						fightState = FightAction.Target_Doing;
						// Targets that GetSolider cannot find are skipped.
						foreach(HarmTargetResponse htr in action.HarmTargetList){
							SoliderGroup s = GetSolider(htr.TargetObjectID);
							if(s != null){ 
								s.Harm = htr;
							}
						}
						break;
					case FightAction.Target_Doing:
						// 目标战斗中
						bool isTargetDoingEnd = true;
						// While any hit animation is still running, lastPerTurn is reset, so the
						// pause between turns counts from the moment the last hit finishes.
						foreach(HarmTargetResponse htr in action.HarmTargetList){
							SoliderGroup s = GetSolider(htr.TargetObjectID);
							if(s != null && !s.IsHarmActionOver){
								isTargetDoingEnd = false;
								lastPerTurn = 0;
								break;
							}
						}
						if(isTargetDoingEnd){
							fightState = FightAction.Target_End;
						}
						break;
					case FightAction.Target_End:
						// 目标战斗结束，下一回合
						lastPerTurn += time;
						if(lastPerTurn >= MParnt.durationPerTurn * MParnt.speedRate){
							actionIndex++;
							fightState = FightAction.Init;
						}
						break;
					}
				} else {
					bool isTargetDoingEnd = true;
					foreach(HarmTargetResponse htr in action.HarmTargetList)
					{
						SoliderGroup s = GetSolider(htr.TargetObjectID);
						if(s != null && !s.IsHarmActionOver){
							isTargetDoingEnd = false;
							break;
						}
					}
					if(isTargetDoingEnd && !isPlayKillEnemyAll){
						Invoke("EndFight", MParnt.waitForResultTime);
						isEndFight = true;
					}
				}
			}
		}
	}
	
	//回调
	public void CallbackActionFrame(FightAction act,int frame, bool isAttacker){
		if(isEndFight)return;
		if(isAttacker && act == FightAction.Fight_End){
			createSkill();
		}
	}
	/**
	 *  军师攻击
	 * */
	private void createAdviserSkill()
	{
		//根据Image来播放不同的光环
		if(action.__isset.image && action.__isset.skill_image && action.Image > 0 && action.Skill_image > 0 && !MParnt.skipSkill){
			fightState = FightAction.Wait;
			SkillDeclaration sd = null;
			if(!attacker.isEnemy){
				parentSkillDeclaration = Utils.getInst(MParnt.skillCreator.gameObject,this.prefabBackSkillDeclaration);
				sd = parentSkillDeclaration.GetComponent<SkillDeclaration>();
				sd.fasterRate = MParnt.adviserFasterRate;
				sd.OnStart(action.Image,action.Skill_image);
			}else{
				parentSkillDeclaration = Utils.getInst(MParnt.skillCreator.gameObject,this.prefabFrontSkillDeclaration);
				sd = parentSkillDeclaration.GetComponent<SkillDeclaration>();
				sd.fasterRate = MParnt.adviserFasterRate;
				sd.OnStart(action.Image,action.Skill_image);
			}
			sd.MParnt = gameObject;
		}else{
			beginAttackTarget();
		}
	}
	/// <summary>
	/// The null check keeps a repeated call, or a call after releaseSkill, from starting the attack
	/// a second time.
	/// </summary>
	private void EndAdviserSkill(){
		if(parentSkillDeclaration != null){
			Utils.SetActive(parentSkillDeclaration, false);
			Destroy(parentSkillDeclaration);
			parentSkillDeclaration = null;
			beginAttackTarget();
		}
	}
	/// <summary>
	/// Removes the declaration, charge and skill effects, whichever of them still exist.
	/// </summary>
	public void releaseSkill(){
		if(parentSkillDeclaration != null){
			Utils.SetActive(parentSkillDeclaration, false);
			Destroy(parentSkillDeclaration);
			parentSkillDeclaration = null;
		}
		if(objXiQi != null){
			Utils.SetActive(objXiQi, false);
			Destroy(objXiQi);
			objXiQi = null;
		}
		if(objSkill != null){
			Utils.SetActive(objSkill, false);
			Destroy(objSkill);
			objSkill = null;
		}
	}
	private GameObject objXiQi;
	private GameObject objSkill;
	/// <summary>
	/// 攻击到目标
	/// </summary>
	private void createSkill(){
		if(isEndFight)return;
		if(action.SkillID > 0 && target != null){
			if(!MParnt.skipSkill)
			{
				if(target.isEnemy)shakeScene();
				SoliderGroup[] targets = null;
				if(action.HarmTargetList!=null)
				{
					targets = new SoliderGroup[action.HarmTargetList.Count];
					for(int i=0,n=action.HarmTargetList.Count;i<n;i++)
					{
						targets[i] = GetSolider(action.HarmTargetList[i].TargetObjectID);
					}
				}
				objSkill = MParnt.skillCreator.CreateSK(action, attacker, target, targets, defenderTrans, attackerTrans);	
			}
			else
			{
				attacker.beginAttackerSkill(0.2f*MParnt.speedRate);
				SoliderGroup[] targets = null;
				if(action.HarmTargetList!=null)
				{
					targets = new SoliderGroup[action.HarmTargetList.Count];
					for(int i=0,n=action.HarmTargetList.Count;i<n;i++)
					{
						targets[i] = GetSolider(action.HarmTargetList[i].TargetObjectID);
					}
				}
				if(targets!=null)
				{
					foreach(SoliderGroup s in targets)
					{
						if(s != null)
							s.beginTargetSkill(0.5f*MParnt.speedRate);
					}
				}
			}
		}
		//退回原来位置
		if(attacker.IsMoved==0)
			attacker.backToPosition();
	}
	private void shakeScene(){
	}
	/// <summary>
	/// Object.Destroy waits until the end of the frame, so the child count read before the loop
	/// stays valid for indexing.
	/// </summary>
	private void Clear(){
		
		if(fssMe != null){
			foreach(SoliderGroup sg in fssMe){
				Destroy(sg.gameObject);
			}
		}
		if(fssEnemy != null){
			foreach(SoliderGroup sg in fssEnemy){
				Destroy(sg.gameObject);
			}
		}
		if(HUDRoot.go!=null)
		{
			int n = HUDRoot.go.transform.GetChildCount();
			for(int i=0;i<n;i++)
			{
				Transform childTran = HUDRoot.go.transform.GetChild(i);
				Utils.SetActive(childTran.gameObject,false);
				Destroy(childTran.gameObject);
			}
		}
	}

	/// <summary>
	/// Targets are matched by role instance id among active groups only, so either field can come
	/// out null.
	/// </summary>
	private void InitTurn(){
		if(actionIndex < actions.Count){
			action = actions[actionIndex];
			attacker = GetSolider(action.AttackerObjectID);
			target = GetSolider(action.TargetObjectID);
			
		}
	}
	
	/// <summary>
	/// Searches the own side first, then the enemy side. Inactive groups, such as hidden defeated
	/// ones, never match, and the first match wins.
	/// </summary>
	private SoliderGroup GetSolider(int id){
		if(fssMe != null){
			foreach(SoliderGroup s in fssMe){
				if(Utils.IsActive(s.gameObject) && s.Information.Role_instance_id == id)return s;
			}
		}
		if(fssEnemy != null){
			foreach(SoliderGroup s in fssEnemy){
				if(Utils.IsActive(s.gameObject) && s.Information.Role_instance_id == id)return s;
			}
		}
		return null;
	}
	
	public bool isAttacker(int id){
		if(action != null && action.AttackerObjectID == id) return true;
		return false;
	}
	
	/// <summary>
	/// frame is in frames per second, so 12 gives each group a duration of 1/12 ≈ 0.083 s. A frame
	/// of 0 gives an infinite duration.
	/// </summary>
	public void SetFrameRandom(int frame, int frameRandom_){
		MParnt.frameRandom = frameRandom_;
		if(fssMe != null){
			foreach(SoliderGroup s in fssMe){
				if(Utils.IsActive(s.gameObject)){
					s.frameRandom = MParnt.frameRandom;
					s.duration=1.0f/frame;
				}
			}
		}
		if(fssEnemy != null){
			foreach(SoliderGroup s in fssEnemy){
				if(Utils.IsActive(s.gameObject)){
					s.frameRandom = MParnt.frameRandom;
					s.duration=1.0f/frame;
				}
			}
		}
	}
	
	/// <summary>
	/// Has no effect until StartFight has run.
	/// </summary>
	public void OnResult(){
		if(isEndPlayLoad){
			EndFight();
		}
	}
	/// <summary>
	/// There is no null check, so this may only be set after Init has built both sides.
	/// </summary>
	public bool hideSoliderUI{
		set{
			foreach(SoliderGroup s in fssEnemy){
				if(Utils.IsActive(s.gameObject)){
					s.hideSoliderUI = value;
				}
			}

			foreach(SoliderGroup s in fssMe){
				if(Utils.IsActive(s.gameObject)){
					s.hideSoliderUI = value;
				}
			}
		}
	}
	/// <summary>
	/// Enemies kill themselves after 0.6 s, and the end-of-fight check stays blocked for 2 s so
	/// their deaths can play.
	/// </summary>
	public void KillAllDefenders(){
		MParnt.KillAllDefenders();
		isPlayKillEnemyAll = true;
		Invoke("delayPlayKillEnemyAll",2f);
		Invoke("deleayKillEnemy",0.6f);
	}
	private void deleayKillEnemy(){
		foreach(SoliderGroup s in fssEnemy){
			if(Utils.IsActive(s.gameObject)){
				s.killSelf();
			}
		}
	}
	private void delayPlayKillEnemyAll(){
		isPlayKillEnemyAll = false;
	}
}
