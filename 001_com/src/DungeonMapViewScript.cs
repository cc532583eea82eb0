/*
 * Drives the dungeon map screen. It keeps a static instance that other code can reach, and shows
 * troops, tokens and fight capacity by registering with PlayerManager in _OnStart and
 * unregistering in _OnDestroy. Map and point responses are passed on to pointList. When a stage
 * list arrives through GeneralListResponse, the screen either shows the through panel (dThrough)
 * or creates and fills the fight list panel (dFight). A stage cleared while another viewer is on
 * top is parked in tempGeneralId and handed to dFight later, in _OnReset or endTipToConquer. Award
 * boxes stored from RewardResponse are shown through a RewardViewer scene.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using com.think;
using com.think.data.cache;
using com.think.data.prefab;
using com.think.messages;
using com.think.data.cache.player;
using com.think.scene.dungeonMap;
using com.think.manager.dialog;
using com.think.manager.guide;

public class DungeonMapViewScript : SceneViewer, PlayerPropertyUpdater
{
	public GameObject mObjLockInfo;
	public UILabel labelFightCapaCity;
	public UILabel labelFightBingLi;
	public UILabel labelJunLing;
	public UILabel labelJunLingTip;
	public UIButtonEventScript buttonJunLing;
	public UILabel labelUnlockTip;
	public PointListScript pointList;

	/// <summary>
	/// Set in _OnAwake and cleared in _OnDestroy, so Exists is true only while a live screen holds
	/// it.
	/// </summary>
	public static DungeonMapViewScript instance = null;

	public static bool Exists
	{
		get
		{
			return instance != null;
		}
	}

	/// <summary>
	/// Set from the fourth entry of GameCache.cachedSceneInfoFromTask in setSceneId; otherwise it
	/// stays -1.
	/// </summary>
	int taskTargetId = -1;
	/// <summary>
	/// Cleared stage id reported by SetDungeonGeneralIsSucc while this screen is not the top
	/// viewer; -1 means nothing is pending, and _OnReset or endTipToConquer consume it.
	/// </summary>
	int tempGeneralId = -1;

	DungeonMapResponse response;

	/// <summary>
        /// 副本id
        /// </summary>
	internal int MapId
	{
		// Setting the id gives it to pointList first, then sends a dungeon request for that map
		// with every other argument zero or false.
		set
		{
			pointList.MapId = value;
			RequestFactory.sendDungeonRequest(0, value, 0, 0, false, 0);
		}
	}

	/// <summary>
        /// 宝箱的响应
	/// </summary>
	public List<AwardBoxRensponse> AwardBoxRensponseList;

	protected override void _OnAwake()
	{
		base._OnAwake();
		instance = this;
	}

	bool isOnMode;

	/// <summary>
	/// Guards setSceneId so the task and pointList setup runs only once per instance.
	/// </summary>
	bool isSendDUngeonLis = false;
    public GameObject objItemTipMParnt;

	protected override void _OnStart()
	{
		base._OnStart();

		// Each registration here is paired with an Unregist in _OnDestroy for the same property.
		PlayerManager.instance.Regist(Property.forces, this, true);
		PlayerManager.instance.Regist(Property.token, this, true);
		PlayerManager.instance.Regist(Property.fight_capacity, this, true);

		// Any of these other viewers that is open is closed through its own OnBack.
		if (HerolLevelView.Exists)
		{
			HerolLevelView.instance.OnBack();
		}

		if (CountryAffairsViewer.Exists)
		{
			CountryAffairsViewer.instance.OnBack();
		}

		if (CountryViewer.Exists)
		{
			CountryViewer.Instance.OnBack();
		}

		if (OfficerArenaViewer.Exists)
		{
			OfficerArenaViewer.Instance.OnBack();
		}
	}

	protected override void _OnDestroy()
	{
		PlayerManager.instance.Unregist(Property.forces, this);
		PlayerManager.instance.Unregist(Property.token, this);
		PlayerManager.instance.Unregist(Property.fight_capacity, this);

		base._OnDestroy();
		instance = null;
	}

	/// <summary>
	/// Handles the three properties registered in _OnStart; forces and token values go through
	/// Convert.ToInt32, so they must be numeric. For example, token 3 with maxTokenNum 5 shows
	/// "3/5" and shows labelJunLingTip, because 3 &lt; 5.
	/// </summary>
	public void UpdatePlayerProperty(Property p, object value)
	{
		if (p == Property.forces)
		{
			StringBuilder content = new StringBuilder();
			int bingli = Convert.ToInt32(value);
			int maxForces = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.maxForces));
			// Both numbers pass through Utils.dataConversion before being joined as current/max.
			content.Append(Utils.dataConversion(bingli)).Append("/").Append(Utils.dataConversion(maxForces));
			labelFightBingLi.text = content.ToString();
		}
		else if (p == Property.token)
		{
			int tokem = Convert.ToInt32(value);
			int maxToken = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.maxTokenNum));
			labelJunLing.text = tokem + "/" + maxToken;
			Utils.SetActive(labelJunLingTip.gameObject, tokem < maxToken);
		}
		else if (p == Property.fight_capacity)
		{
			labelFightCapaCity.text = Convert.ToString(value);
		}
	}

	/// <summary>
	/// 购物令牌
	/// </summary>
	void OnBuyToken()
	{
		RequestFactory.SendBuyRequest(0, 0);
	}

	/// <summary>
	/// Setting the response also hands the same object to pointList.
	/// </summary>
	internal DungeonMapResponse Response
	{
		get
		{
			return response;
		}
		set
		{
			response = value;
			pointList.Response = response;
		}
	}

	internal DungeonModelResponse MapModeResponse
	{
		set
		{
			pointList.UpdateMapDungeonMode(value);
		}
	}

	internal void SetLockTip(string tipInfo, bool isOpen, PointGeneralItem pgi, int id)
	{
		// The tween plays with isOpen as its argument, and an open tip hides dFight and dThrough
		// when they exist.
		labelUnlockTip.gameObject.GetComponent<TweenPosition>().Play(isOpen);
		labelUnlockTip.text = tipInfo;
		if (isOpen)
		{
			if (dFight != null)
			{
				Utils.SetActive(dFight.gameObject, false);
			}
			if (dThrough != null)
			{
				Utils.SetActive(dThrough.gameObject, false);
			}
		}
		// The lock info shows only for an open tip whose id is above 43; id 44 shows it, id 43
		// hides it.
		if (isOpen && id > 43)
		{
			mObjLockInfo.SetActive(true);
		}
		else
		{
			mObjLockInfo.SetActive(false);
		}
	}

	/// <summary>
	/// 点击宝箱后，响应的 宝箱
	/// </summary>
	public AwardBoxListRensponse RewardResponse
	{
		set
		{
			// Only stores the list; GetAward later passes it to UpdateAwardBoxListRensponse.
			AwardBoxRensponseList = value.AwardBoxRensponseList;

		}
	}

	protected override void setSceneId()
	{
		base.setSceneId();
		//解决 主界面回到副本界面，显示 任务状态	dungenId
		if (!isSendDUngeonLis)
		{
			// The cache is read as four entries with entry 0 matching this scene and entry 3 the
			// task target. Both SetTask arguments also assign GameCache.CurrentDungeonId, so it
			// ends up holding entry 2. The cache is then cleared, so it is used once.
			if (GameCache.cachedSceneInfoFromTask != null && GameCache.cachedSceneInfoFromTask.Length >= 4 && GameCache.cachedSceneInfoFromTask[0] == (this.SceneId))
			{
				pointList.SetTask(GameCache.CurrentDungeonId = GameCache.cachedSceneInfoFromTask[1],
				GameCache.CurrentDungeonId = GameCache.cachedSceneInfoFromTask[2]);
				taskTargetId = GameCache.cachedSceneInfoFromTask[3];
				GameCache.cachedSceneInfoFromTask = null;
			}
			else pointList.SetTask(Math.Max(1, PlayerManager.instance.ConquerCurrentMapId), -1);
			isSendDUngeonLis = true;
		}
	}

        /// <summary>
        /// 从其他 界面返回进来时候的处理
        /// </summary>
	public override void _OnReset()
	{
		base._OnReset();
		// On return from another screen, box mode restarts the box animation; otherwise a pending
		// cleared stage id goes to dFight and is reset.
		if (IsMapBox)
		{
			pointList.StartBoxAni();
		}
		else if (tempGeneralId != -1)
		{
			if (dFight != null)
			{
				dFight.SusseEnemyId = tempGeneralId;
			}
			tempGeneralId = -1;
		}
	}

	/// <summary>
	/// 开宝箱
	/// </summary>
	public void GetAward()
	{
		UpdateAwardBoxListRensponse(AwardBoxRensponseList);
	}

	/// <summary>
	/// 响应 宝箱
	/// </summary>
	/// <param name="awardList"></param>
	public void UpdateAwardBoxListRensponse(List<AwardBoxRensponse> awardList)
	{
		// A null or empty list loads nothing; otherwise scene 60043 is loaded as a RewardViewer,
		// with this object as its event receiver.
		if (awardList != null && awardList.Count > 0)
		{
			//显示宝箱开启的状态
			RewardViewer rv = SceneManager.loadScene<RewardViewer>(60043);
			if (rv)
			{
				rv.EventReceiver = this.gameObject;
				rv.AwardLis = awardList;
			}
		}
	}

        /// <summary>
        /// 删除宝箱信息
        /// </summary>
        /// <param name="awaid"></param>
	public void DelBox(int awaid)
	{
		if (gResponseList != null && gResponseList.AwardBoxList != null)
		{
			foreach (var item in gResponseList.AwardBoxList.AwardBoxRensponseList)
			{
				if (item.Award_id == awaid)
				{
					break;
				}
			}
		}
	}

	public void EndBox()
	{
		OnBack();
	}

	/// <summary>
	/// 显示view的提示 
	/// </summary>
	/// <param name="response"></param>
	protected override void SetViewTips(UIHintListResponse response)
	{
		if (pointList.objRewardBox != null)
		{
			Utils.SetActive(pointList.objRewardBox.gameObject, false);
		}

		bool isTips = false;
		// If the point list's reward box has a resource and its DungeonMapID equals
		// response.Award_id, the SSS dialog shows it and endTipToConquer runs 2.2 seconds later.
		// Otherwise the hint list is stored and AddViewHitTips repeats every 0.6 seconds, starting
		// after 0.2.
		if (pointList.RewardBox != null && pointList.RewardBox.Resource != null && pointList.RewardBox.DungeonMapID == response.Award_id)
		{
			DialogManager.instance.SSS(DialogType.SSS, pointList.RewardBox.Resource);//固定样式显示
			Invoke("endTipToConquer", 2.2f);
			isTips = true;
		}

		if (!isTips)
		{
			__listHit = response.UiHintList;
			InvokeRepeating("AddViewHitTips", 0.2f, (0.5f + 0.1f));
		}
	}

	protected override void AddViewHitTips()
	{
		AddViewTips(objItemTipMParnt);
	}

	void endTipToConquer()
	{
		// Outside box mode the screen closes. In box mode with a pending cleared stage id, box
		// mode ends and the id goes to dFight.
		if (!IsMapBox)
		{
			OnBack();
		}
		else if (tempGeneralId != -1)
		{
			IsMapBox = false;
			if (dFight != null)
			{
				dFight.SusseEnemyId = tempGeneralId;
			}
			tempGeneralId = -1;
		}
	}

	#region 副本关卡
	/// <summary>
	/// 副本关卡
	/// </summary>
	DungeoFightList dFight;
	DungeonThrough dThrough;
	DungeonGeneralListResponse gResponseList;
	bool isOnEnable;
	public DungeonGeneralListResponse GeneralListResponse
	{
		set
		{
			//关卡缓存的时候需要判断，判断响应和当地跳转的关卡id是否一致
			if (gResponseList != null)
			{
				if (value.DungeonMapID != pointList.CurrentMapMode.DungeonMapID)
				{
					return;
				}
			}

			gResponseList = value;

			List<DungeonGeneralResponse> generalList = gResponseList.DungeonGeneralResponseList;

			//关卡通过喜讯
			bool isThrough = true;
			for (int i = 0, j = generalList.Count; i < j; i++)
			{
				DungeonGeneralResponse item = generalList[i];

				if (item.DungeonGeneralModelResponse == null || item.DungeonGeneralModelResponse.IsCurrentDungeonGeneral)
				{
					isThrough = false;
					break;
				}
			}
			isThrough = isThrough && (gResponseList.AwardBoxList == null || gResponseList.AwardBoxList.AwardBoxRensponseList.Count == 0);
			if (isThrough)
			{
				OnThrough(gResponseList.DungeonGeneralResponseList[gResponseList.DungeonGeneralResponseList.Count - 1].DungeonGeneralModelResponse, 0);
			}
			else
			{
				//从其他地方跳转至副本界面
				if (dThrough != null)
				{//关闭副本通过界面
					Utils.SetActive(dThrough.gameObject, false);
					Destroy(dThrough.gameObject);
					dThrough = null;
				}

				if (dFight == null)
				{
					UnityEngine.Object obj = PrefabComponentManager.instance.GetPrefabComponent(Param.DUNGEON_FIGHT);
					if (obj != null)
					{
						GameObject inst = Utils.getInst(labelUnlockTip.transform.parent.gameObject, obj);
						dFight = inst.GetComponent<DungeoFightList>();
					}
					dFight.MParnt = this;
				}

				Utils.SetActive(dFight.gameObject, true);
				// PointGeneral is null when the event data has no entry for this map id.
				var pointGeneral = EventManager.instance.GetPointItemById(value.DungeonMapID);
				dFight.PointGeneral = pointGeneral;
				dFight.Response = value;
			}
		}
	}

	/// <summary>
	/// 完成关卡界面
	/// </summary>
	/// <param name="dResponse"></param>
	public void OnThrough(DungeonGeneralModelResponse dResponse, int addType)
	{
		// The through panel is built lazily under labelUnlockTip's parent and reused on later
		// calls.
		if (dThrough == null)
		{
			UnityEngine.Object obj = PrefabComponentManager.instance.GetPrefabComponent(Param.DUNGEON_THROUGH);
			if (obj != null)
			{
				GameObject inst = Utils.getInst(labelUnlockTip.transform.parent.gameObject, obj);
				dThrough = inst.GetComponent<DungeonThrough>();
				dThrough.MParnt = this;
			}
		}


		Utils.SetActive(dThrough.gameObject, true);
		dThrough.SetData(dResponse, this.gResponseList.DungeonMapID, addType);

		// addType 1 delays closing the fight list by 0.5 seconds; any other value closes it at
		// once, and GeneralListResponse passes 0.
		if (addType == 1)
		{
			Invoke("CloseDungeonList", 0.5f);
		}
		else
		{
			CloseDungeonList();
		}
	}

	void CloseDungeonList()
	{
		if (dFight != null)
		{
			Utils.SetActive(dFight.gameObject, false);
			Destroy(dFight.gameObject);
			dFight = null;
		}
	}

	public bool IsMapBox{get;set;}

	/// <summary>
	/// 设置通关关卡的情况
	/// </summary>
	/// <param name="generalId"></param>
	internal void SetDungeonGeneralIsSucc(int generalId)
	{
		// The id goes straight to dFight only when this screen is the top viewer; otherwise it
		// waits in tempGeneralId.
		if (SceneManager.Instance.getTopViewer().SceneId == SceneId)
		{
			if (dFight != null)
			{
				dFight.SusseEnemyId = generalId;
			}
		}
		else
		{
			tempGeneralId = generalId;
		}
	}

	/// <summary>
	/// 关卡更新的请求
	/// </summary>
	public DungeonGeneralModelResponse PointModeResponse
	{
		set
		{
			// Ignored when no fight list panel exists.
			if (dFight != null)
			{
				dFight.PointModeResponse = value;
			}
		}
	}
	#endregion

	/// <summary>
	/// Returns true while any token remains; with none, it shows a tip and highlights the token
	/// button for three seconds instead.
	/// </summary>
	public bool IsCanFight
	{
		get
		{
			int tokem = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token));
			if (tokem > 0)
			{
				return true;
			}
			else
			{
				SceneManager.Instance.AddTips("军令不足");
				SceneManager.Instance.createHighLight(SceneId, buttonJunLing.transform, 1, 0, 3f, 1f);
				return false;
			}
		}
	}

	#region 图标
	/// <summary>
	/// Closes this screen before loading scene 60034.
	/// </summary>
	public void OnClickToCrueWater()
	{
		OnBack();
		SceneManager.Instance.loadScene(60034);
	}
	#endregion
}
