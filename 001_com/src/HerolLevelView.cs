/*
 * Lists the enemy generals of one boss dungeon map, built from server list responses and
 * single-general responses. A response that arrives while the object is inactive is parked in
 * tempBossResponseList or tempBossResponse with isOnEnable set, and _OnEable replays it on
 * activation. AddEnemyList resets the panel, then AddEnemy adds one general per timer tick,
 * applies any parked single update after the list, unlocks LockEnemy and schedules GeneralMove.
 * GetBossDungeonRequest is called with 1 as its first argument for list fetches, 2 for fights and
 * 3 for resets. A static instance is set on awake and cleared on destroy.
 */
using UnityEngine;
using com.think.messages;
using com.think.io;
using com.think.manager.dialog;

public class HerolLevelView : DungeonGeneralListViewScript {


	/// <summary>
	/// Set when a response arrives while inactive; tells _OnEable to replay the parked data.
	/// </summary>
	private bool isOnEnable;
	private bool isAtrategy;
	public UILabel labelUpdateHeroGoldData;
	public GameObject objPrevios;
	public GameObject objNext;
	private int dungeonId;
	private int currentDungeonMapId;
	private int lastDungeonMapId;
	private int nextDungeonMapId;
	private string dropContent;
	/// <summary>
	/// Makes setSceneId send the initial list request only once per instance.
	/// </summary>
	private bool isSendDUngeonLis;
	public UILabel labelDiaoLuo;
	public bool isJieJiang;
	private BossDungeonGeneralResponse tempBossResponse;
	private BossDungeonGeneralListResponse tempBossResponseList;

	private Vector3 vPanel;
	private Vector4 vPanelClip;
	/// <summary>
	/// False until the first list build records the panel's starting position and clip; later
	/// builds restore them to reset the scroll.
	/// </summary>
	private bool isInitEnemyList;
	/// <summary>
	/// True from the moment a list arrives until AddEnemy has placed every general; OnFight ignores
	/// presses meanwhile.
	/// </summary>
	private bool LockEnemy;


	#region //singleton

	public static HerolLevelView instance = null;
	public static bool Exists
	{
		get{return instance != null;}
	}

	protected override void _OnAwake ()
	{
		base._OnAwake ();
		instance = this;
	}

	void OnEnable()
	{
		// A true isJieJiang requests a fresh list once on this enable and is then cleared.
		if (isJieJiang) {
			RequestFactory.GetBossDungeonRequest((byte)1, 10000, GameCache.CurrentDungeonId, GameCache.dungeonMapID);

			isJieJiang = false;
		}
		setSceneId ();
		_OnEable ();
	}

	protected override void _OnStart ()
	{
		base._OnStart ();
		if(DungeonMapViewScript.Exists)
		{
			DungeonMapViewScript.instance.OnBack();
		}
	}
	
	protected override void _OnDestroy ()
	{
		base._OnDestroy ();

		instance = null;
	}

	#endregion


	protected override void setSceneId ()
	{
		base.setSceneId ();
		// Only the first call clears the ids and sends the list request. A cached task entry whose
		// element 0 equals SceneId overrides them and is then discarded; for example, {SceneId,
		// 12, 30} gives dungeon 12, map 30 and target 30.
		if (!isSendDUngeonLis) {
			GameCache.CurrentDungeonId = 0;
			GameCache.dungeonMapID =  0;
			GameCache.dungeonTargerId = 0;
			if (GameCache.cachedSceneInfoFromTask != null && GameCache.cachedSceneInfoFromTask[0] == SceneId) {
				GameCache.CurrentDungeonId = GameCache.cachedSceneInfoFromTask[1];
				GameCache.dungeonMapID =  GameCache.cachedSceneInfoFromTask[2];
				GameCache.dungeonTargerId = GameCache.cachedSceneInfoFromTask [2];
				GameCache.cachedSceneInfoFromTask = null;
			}
			
			RequestFactory.GetBossDungeonRequest((byte)1, 10000, GameCache.CurrentDungeonId, GameCache.dungeonMapID);
			isSendDUngeonLis = true;
		}
		isAtrategy = true;
	}


	public void OnRefreshView()
	{
		RequestFactory.GetBossDungeonRequest((byte)1, 10000, GameCache.CurrentDungeonId, GameCache.dungeonMapID);
	}

	void OnFight(DungeonGeneralModelResponse dm)
	{
        // A press is ignored while the list is still being filled or when IsCanFight reports
        // false.
        if (dm != null && IsCanFight() && !LockEnemy)
        {
            if (dm.IsCanFight)
            {
                RequestFactory.GetBossDungeonRequest((byte)2, dungeonId, currentDungeonMapId, dm.General_id);
				// Fighting the task's target general clears the task target marker.
				if(dm.General_id == GameCache.dungeonTargerId)
				{
					GameCache.dungeonTargerId = 0;
					CloseTaskTarger();
				}

            }
            else
            {

                this.SceneManager.AddTips("副本已被击破，请重置后再试");
            }
        }
      
	}

	void OnInfomation()
	{
		if (dropContent != null) {
			DungeonInfoView dungeonView = global::SceneManager.Instance.loadScene<DungeonInfoView>(60073);
			dungeonView.Content = dropContent;
		}
	}

	public BossDungeonGeneralResponse BossDungeonResponse
	{
		set{
			if(Utils.IsActive(this.gameObject))
			{
				UpdateDungeon(value);
			}else{
				tempBossResponse = value;
				isOnEnable = true;

			}
		}
	}


	public int SetSussId
	{
		set{

			// Marks the first general with this id that has a model as no longer fightable.
			foreach(DungeonNormalItemScript dungeon in enemyList)
			{
				if(dungeon.GeneralId == value){
					if(dungeon.Response.DungeonGeneralModelResponse != null)
					{
						dungeon.HasFight = false;
						break;
					}
				}
			}

		}
	}

	private void UpdateDungeon(BossDungeonGeneralResponse response){
		// An existing entry takes the new model, and GeneralMove runs when it had no model before
		// or when a new entry is added; the prefab is loaded lazily because this can run before
		// AddEnemyList.
		bool isAdd = false;
		foreach(DungeonNormalItemScript dungeon in enemyList)
		{
			if(dungeon.GeneralId == response.General_id){
                bool isModeResponseNUll = dungeon.ModeResponse == null;
				dungeon.ModeResponse = response.DungeonGeneralModelResponse;
                if (response.DungeonGeneralModelResponse != null)
                {
                    dungeon.HasFight = response.DungeonGeneralModelResponse.IsCanFight;
                }
				isAdd = true;
                if (isModeResponseNUll)
                {
                    GeneralMove();
                }
				break;
			}
		}
		if(!isAdd){
			if(mPrefabsDungeon == null)
			{
				mPrefabsDungeon = Resources.Load("pve/prefab/DungeonNormalItemHero");
			}
			AddGeneralDungeon(response.General_id,response.DungeonGeneralModelResponse);
			GeneralMove();
		}

		if(response.DungeonGeneralModelResponse != null)
		{
			if(GameCache.dungeonTargerId == response.DungeonGeneralModelResponse.General_id)
			{
				GameCache.dungeonTargerId = 0;
				CloseTaskTarger();
			}
		}

	}


	public BossDungeonGeneralListResponse BossDungeonListResponse
	{
		set{

			tempBossResponseList = value;
			// The whole response is kept; AddEnemy consumes its general list from the front, so
			// the list shrinks as entries are created.
			dropContent = tempBossResponseList.DropContent;
			LockEnemy = true;
			labelDiaoLuo.text = tempBossResponseList.DropContent;
			if(Utils.IsActive(this.gameObject))
			{
				AddEnemyList();
			} else {
				isOnEnable = true;
			}
		}

	}

	void AddEnemyList () {

		ClearEnemyList();

		dungeonId = tempBossResponseList.DungeonId;
		currentDungeonMapId = tempBossResponseList.CurrentDungeonMapId;
		lastDungeonMapId = tempBossResponseList.LastDungeonMapId;
		nextDungeonMapId = tempBossResponseList.NextDungeonMapId;
		dungeonTitleName.text = tempBossResponseList.CurrentDungeonMapName;
		labelUpdateHeroGoldData.text = "重置(" + tempBossResponseList.RefeshGold + ")元宝";
		Utils.SetActive(objPrevios, lastDungeonMapId > 9997);
		Utils.SetActive(objNext, nextDungeonMapId != 0);
		
		if(!isInitEnemyList)
		{
			isInitEnemyList = true;
			vPanel = panelEnemyLisy.gameObject.transform.localPosition;
			vPanelClip = panelEnemyLisy.clipRange;

		}else{
			
			panelEnemyLisy.gameObject.transform.localPosition = vPanel;
			panelEnemyLisy.clipRange = vPanelClip;
		}
		// While false, OnResetDungeonList and OnGetDungeonList send nothing.
		IsFinshEnemyAnimation = false;

		if(mPrefabsDungeon == null)
		{
			mPrefabsDungeon = Resources.Load("pve/prefab/DungeonNormalItemHero");
		}

		// Filling starts 0.1 s later on a timer chain rather than in this frame.
		Invoke ("AddEnemy", 0.1f);

	}	

	void AddEnemy()
	{
		// Each call adds one general and reschedules itself. With 4 generals and nothing parked,
		// they appear at 0.1, 0.15, 0.2 and 0.25 s, the list unlocks at 0.3 s and GeneralMove runs
		// at 0.8 s.
		if(tempBossResponseList != null && tempBossResponseList.BossDungeonGeneralResponseList.Count > 0)
		{
			BossDungeonGeneralResponse data = tempBossResponseList.BossDungeonGeneralResponseList[0] ;
			AddGeneralDungeon(data.General_id,data.DungeonGeneralModelResponse);
			tempBossResponseList.BossDungeonGeneralResponseList.RemoveAt(0);
			
		}else if(tempBossResponse != null){
			
			UpdateDungeon(tempBossResponse);
			tempBossResponse = null;
			
		}else{
			LockEnemy = false;
			tempBossResponseList= null;
			Invoke ("GeneralMove", 0.5f);
			return;
		}
	
		Invoke ("AddEnemy", 0.05f);

	}

	void OnResetDungeonList()
	{
		if(IsFinshEnemyAnimation)
		{
			RequestFactory.GetBossDungeonRequest((byte)3, dungeonId, currentDungeonMapId, 0);
		}
	}
	
	void OnGetDungeonList(int index)
	{
		if(IsFinshEnemyAnimation)
		{
			// Index 1 pages to the previous map and any other value to the next one.
			RequestFactory.GetBossDungeonRequest((byte)1, 10000, index == 1 ? lastDungeonMapId : nextDungeonMapId, 0);
		}
	}

	protected override void _OnEable ()
	{
		base._OnEable ();

		if(isOnEnable)
		{
			isOnEnable = false;
			// A parked list takes priority; any parked single update is then applied by AddEnemy's
			// chain rather than here.
			if(tempBossResponseList != null){
				AddEnemyList();
			}else if(tempBossResponse != null){
				UpdateDungeon(tempBossResponse);
				tempBossResponse = null;
			}
		}
	}

	void UpAutoFight()
	{
		// Opens the auto-fight scene and hands it the current dungeon, map, title and enemyList.
		DungeonAutoFight_HeroViewScript dugeonAutoView = global::SceneManager.Instance.loadScene<DungeonAutoFight_HeroViewScript>(60216);
		if(dugeonAutoView != null)
		{
			dugeonAutoView.DungeonId = dungeonId;
			dugeonAutoView.CurrentDungeonMapId = currentDungeonMapId;
			dugeonAutoView.TitleName = dungeonTitleName.text;
			dugeonAutoView.EnemyList = enemyList;
			
		}
		
	}
	
}
