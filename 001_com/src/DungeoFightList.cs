/*
 * Shows one dungeon's points as a horizontal strip, three per page, with a player marker, a
 * progress bar and the last point's rewards. Setting Response rebuilds the strip in InitList,
 * which creates one DungeonEnemy per point and calls UpdateCurrentPoint for the region name,
 * background and highlight at enemyIndex. Taps reach OnFight, which walks the marker and starts a
 * fight. After a win, SusseEnemyId starts PlayerMove, which advances to the next point and scrolls
 * a page after three steps. enemyIndex, stepsForward and IsMove are shared by these paths, and
 * Awake must cache the layout before Response is set.
 */
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.scene.dungeonMap;
using UnityEngine;
using com.think.data.cache.player;

public class DungeoFightList : MonoBehaviour
{
	public	UILabel		labelPointName;

    public UILabel labelPlayerName;

    public UITexture[] textBack;

    public UISprite spritePlayerIcon;

    public UISlider sliderExp;

	public UISprite[] spriteSlider;

    /* 0 is normal, 1 is boss */
    public GameObject[] prfabsDungeon;

    public Transform tranList;

    public Transform tranPlayer;

    public UIPanel panelOffset;

    public GameObject currentTip;

    public Transform tranItem;
    public GameObject prfabsItem;

	public GameObject objBox;

	public UIPanel panelEnemy;

	/// <summary>
	/// Index of the current point in enemys; InitList keeps the earlier value when no entry is
	/// marked current.
	/// </summary>
	private int enemyIndex;
	private Vector3 enemyPosition;
	private Vector4 enemyCenter;
	/// <summary>
	/// Scales of the two progress bar sprites as placed in the scene; InitList widens the bars from
	/// these, so repeated rebuilds do not add up.
	/// </summary>
	private Vector3[] sliderScale;
	private Vector3 itemPosition;
	private Vector3 listPosition;
	private Vector3 playerPosition;

	/// <summary>
	/// Non-null once a background material has been assigned, which tells UpdateCurrentPoint to
	/// destroy the old material before replacing it.
	/// </summary>
	private string oldPointBackgroundName;
	/// <summary>
	/// Steps taken within the current page of three points; reaching 3 triggers a page scroll in
	/// PlayerMove.
	/// </summary>
	private int stepsForward;
	private int vItem = 130;
	/// <summary>
	/// Horizontal spacing between points; one page is three of these, 660 units.
	/// </summary>
	private float vWidth = 220f;

    #region 外部属性
    private DungeonGeneralListResponse response;
    public DungeonGeneralListResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            // A response for the dungeon already shown is ignored, so the strip is not rebuilt and
            // running animations are not restarted.
            if (response != null &&
                response.DungeonID == value.DungeonID)
                return;

            response = value;
            InitList();
        }
    }

    private List<DungeonEnemy> enemys;

    public static string[] pointEventTip = 
    {
        "此处有敌军驻守。",
        "此处可掠夺补充军需。",
        "此处敌军可以劝降。",
    };

    public DungeonMapViewScript MParnt { get; set; }

    public PointGeneralItem PointGeneral { get; set; }
    #endregion

    /// <summary>
    /// Caches the scene layout so InitData and AddPlayerMove can restore it after tweens and drags
    /// have moved things.
    /// </summary>
    void Awake()
    {
        
        enemyPosition = panelEnemy.transform.localPosition;
        enemyCenter = panelEnemy.clipRange;
        sliderScale = new Vector3[] { spriteSlider[0].transform.localScale, spriteSlider[1].transform.localScale };
        itemPosition = tranItem.localPosition;
        listPosition = tranList.localPosition;
        playerPosition = tranPlayer.localPosition;
    }

    void Start()
    {
        spritePlayerIcon.spriteName = Convert.ToString(PlayerManager.instance.GetProperty(Property.icon));
		labelPlayerName.text = Convert.ToString(PlayerManager.instance.GetProperty(Property.userName));
    }
    
    /// <summary>
    /// Original x positions of the two progress bar sprites; zero means not yet recorded.
    /// </summary>
    float[] initSlider = new float[2];
    private void InitData()
    {
        // The first call records the x position, and later calls put the sprite back there.
        if (initSlider[0] == 0f)
        {
            initSlider[0] = spriteSlider[0].transform.localPosition.x;
        }
        else
        {
            Vector3 pos = spriteSlider[0].transform.localPosition;
            pos.x = initSlider[0];
            spriteSlider[0].transform.localPosition = pos;
        }

        if (initSlider[1] == 0f)
        {
            initSlider[1] = spriteSlider[1].transform.localPosition.x;
        }
        else
        {
            Vector3 pos = spriteSlider[1].transform.localPosition;
            pos.x = initSlider[1];
            spriteSlider[1].transform.localPosition = pos;
        }

        // Puts items, list and player marker back where Awake found them before the new layout is
        // applied.
        tranItem.localPosition = itemPosition;
        tranList.localPosition = listPosition;
        tranPlayer.localPosition = playerPosition;
    }
    
    /// <summary>
    /// Rebuilds the strip from response and PointGeneral; PointGeneral.PointEvent needs at least
    /// one entry per point.
    /// </summary>
    private void InitList()
    {
        if (enemys == null)
        {
            enemys = new List<DungeonEnemy>();
        }
        else
        {
            // Old points are deactivated at once because Destroy only takes effect at the end of
            // the frame.
            for(int i = 0, length = enemys.Count; i < length; i ++)
            {
                Utils.SetActive(enemys[i].gameObject, false);
                Destroy(enemys[i].gameObject);
            }
            enemys.Clear();
        }

        InitData();

        Vector3 enemyPos = Vector3.zero;    // 进度位置

        int POINT_COUNT = response.DungeonGeneralResponseList.Count;

        int aliveEnemyCount = 0;
        for (int i = 0, length = POINT_COUNT; i < length; i++)
        {
            var dg = response.DungeonGeneralResponseList[i].DungeonGeneralModelResponse;
            // Event codes below 100 use the normal prefab, others the boss prefab.
            GameObject obj = Utils.getInst(tranList.gameObject, PointGeneral.PointEvent[i] < 100 ? prfabsDungeon[0] : prfabsDungeon[1]);
            DungeonEnemy de = obj.GetComponent<DungeonEnemy>();
            de.MParnt = this;
            de.gameObject.transform.localPosition = enemyPos;
            de.SetData(dg, PointGeneral.PointEvent[i]);
            enemys.Add(de);

            if (dg.IsCurrentDungeonGeneral)
            {
                de.IsCurrent = true;
            }
            // Each point sits vWidth to the right of the previous one: 0, 220, 440 and so on.
            enemyPos.x += vWidth;

            // Only the current point and points that cannot be fought are shown; aliveEnemyCount
            // counts these for the scroll animation.
            if (dg.IsCurrentDungeonGeneral || !dg.IsCanFight)
            {
                Utils.SetActive(de.gameObject, true);
                aliveEnemyCount ++;
            }
            else
            {
                Utils.SetActive(de.gameObject, false);
            }

			// The first three points get a FunctionNotify whose id is offset by the point index.
			if(i <= 2)
			{
				FunctionNotify noti = de.gameObject.AddComponent<FunctionNotify>();
				noti.FunctionId = 60220000 + i;
			}

			if(dg.IsCurrentDungeonGeneral)
			{
				enemyIndex = i;
			}
        }

		// 调整进度条

		Vector3 ss = sliderScale[0];
		// The bars grow by one spacing per point beyond three; with 5 points both gain 440 in x
		// scale.
		ss.x += (POINT_COUNT - 3) * vWidth;
		spriteSlider[0].transform.localScale = ss;
		ss = sliderScale[1];
		ss.x += (POINT_COUNT - 3) * vWidth;  
		spriteSlider[1].transform.localScale = ss;

		// Position inside the page of three: enemyIndex 4 gives 1.
		stepsForward = enemyIndex % 3;

		// The marker stands on the previous point, and the list shifts left by whole pages:
		// enemyIndex 7 gives 7/3 = 2 pages, 1320 units.
		if(enemyIndex > 0)
		{
			// 调整玩家的位置
			Vector3 pos = tranPlayer.localPosition;
			pos.x = enemys[enemyIndex - 1].transform.localPosition.x;
			tranPlayer.localPosition = pos;

			pos = tranList.localPosition;
			pos.x -= vWidth * 3 * (enemyIndex/3);
			tranList.localPosition = pos;
		}

        // 刷新玩家节点
        int count = tranItem.GetChildCount();
        // The child count is read once; deferred Destroy keeps the indices valid during the loop.
        if (count > 0)
        {
            for(int i = 0; i < count; i ++)
            {
                Transform target = tranItem.GetChild(i);
                Utils.SetActive(target.gameObject, false);
                Destroy(target.gameObject);
            }
        }

		List<ItemDetailResponse> itemList = response.DungeonGeneralResponseList[POINT_COUNT - 1].DungeonGeneralModelResponse.ItemDetailListResponse;
		if (itemList != null && itemList.Count > 0)
        {
            count = itemList.Count;
			Vector3 sitePos = Vector3.zero;
            for (int i = 0; i < count; i++)
            {
                DungeonItem item = Utils.getInst(tranItem.gameObject, prfabsItem).GetComponent<DungeonItem>();
				item.ItemResponse = itemList[i];
                item.transform.localPosition = sitePos;
				sitePos.x += vItem;
            }

			// With fewer than three rewards the row shifts right. One item leaves count 2 and
			// moves 91 units. Two items move 91/2 = 45 in integer arithmetic.
			count = 3 - count;
			if (count > 0)
			{
				Vector3 itemPos = tranItem.localPosition;
				itemPos.x += count * 91 / 2;
				tranItem.localPosition = itemPos;
			}
        }

		UpdateCurrentPoint();

		// A tween left from an earlier rebuild is removed so it cannot move the new layout.
		TweenPosition tw = tranList.gameObject.GetComponent<TweenPosition>();
		if (tw) GameObject.Destroy(tw);

		// The preview scroll only runs when there are more than three points and more than three
		// of them are shown.
		if(POINT_COUNT <= 3 || aliveEnemyCount <= 3)
		{
			enemyAniState = 0;
			Utils.SetActive(objBox, false);
		}
		else
		{
			enemyAniState = 0;
			Utils.SetActive(objBox, true);
			Vector3 pos = tranList.localPosition;
			tw = tranList.gameObject.AddComponent<TweenPosition>();
			tw.from = pos;

			// Scrolls ahead over the shown points past the current page: 5 shown with stepsForward
			// 1 moves (5 - 2) * 220 = 660 left.
			pos.x -= (aliveEnemyCount - (3 - stepsForward)) * vWidth;
			tw.to = pos;
			tw.delay = 0.3f;
			tw.duration = 0.7f;
			tw.eventReceiver = this.gameObject;
			// NGUI calls this method by name when the tween ends, so the method must keep this
			// name.
			tw.callWhenFinished = "EnemyAni";
		}
    }

	int enemyAniState = 0;	// 进度状态

	/// <summary>
	/// 进度偏移动画
	/// </summary>
	/// <param name="tp">Tp.</param>
	private void EnemyAni(TweenPosition tp)
	{
		// On the first end, the same tween plays backwards after a 0.7 s pause, returning the list
		// to its start. On the second end, objBox is hidden and the tween removed. enemyAniState
		// is reset in InitList.
		if(enemyAniState == 0)
		{
			tp.delay = 0.7f;
			tp.duration = 0.4f;
			tp.Play(false);

			enemyAniState = 1;
		}
		else
		{
			Utils.SetActive(objBox, false);
			Destroy(tp);
		}
	}

    /// <summary>
    /// Refreshes the display for enemyIndex and clears the move lock and playerMoveState, so the
    /// next tap starts with a walk; enemyIndex must lie within enemys.
    /// </summary>
    public void UpdateCurrentPoint()
	{
        IsMove = false;
        playerMoveState = 0;

        int length = response.DungeonGeneralResponseList.Count;
        int tag = length / 3;
        // The points fall into three regions, and more is 1 only when the count leaves a remainder
        // of 2, widening the middle region. With 8 points, tag is 2 and more is 1, so indices 0–1
        // map to region 0, 2–4 to 1 and 5–7 to 2.
        int more = length % 3/2;
		sliderExp.sliderValue = enemyIndex/(float)length;

		int pointTag = 0;

        if (enemyIndex < tag)
	    {
			pointTag = 0;
        }
	    else if (enemyIndex >= tag && enemyIndex < tag*2 + more)
	    {
			pointTag = 1;
	    }
	    else
	    {
			pointTag = 2;
	    }
        // 更新途经点名称
		labelPointName.text = PointGeneral.PointName[pointTag];

        // 更新途径背景
        Material backgroundMaterial = new Material(Shader.Find("Unlit/Transparent Colored"));
		// A new material is made on every call, so the previous one is destroyed to keep them from
		// piling up.
		if (oldPointBackgroundName != null)
        {
            backgroundMaterial.mainTexture = null;
            Destroy(textBack[1].material);
            textBack[1].material = null;
        }

		// The region also selects the background texture, loaded from pve/background.
		oldPointBackgroundName = PointGeneral.PointBackgroundName[pointTag];
		Texture2D backgroundTuxture = Utils.LoadTextureAsResource("pve/background/" + oldPointBackgroundName) as Texture2D;
        backgroundMaterial.mainTexture = backgroundTuxture;
        textBack[1].material = backgroundMaterial;

        enemys[enemyIndex].SetEffect(true);
    }

    #region 进度面板播放移动画
    /// <summary>
    /// While true, the enemy panel cannot be dragged. Each true schedules UnLockMove after 4
    /// seconds, so the lock clears even if a tween callback never arrives.
    /// </summary>
    public bool IsMove
    {
        get
        {
            return isMove;
        }
        set
        {
            isMove = value;
            panelEnemy.gameObject.GetComponent<UIDraggablePanel>().enabled = !isMove;

            if (isMove)
            {
                Invoke("UnLockMove", 4f);
            }
        }
    }
    private bool isMove = false;

    /// <summary>
    /// 移除播放状态
    /// </summary>
    private void UnLockMove()
    {
        IsMove = false;
    }
    #endregion

    #region 战斗完成结果
		// 胜利
    public int SusseEnemyId
    {
        set
        {
			susseEnemtId = value;
			AddPlayerMove();
        }
    }

	private void AddPlayerMove()
	{
		// Restores the enemy panel's position and clip range from Awake, undoing any drag, before
		// the marker moves.
		panelEnemy.transform.localPosition = enemyPosition;
		panelEnemy.clipRange = enemyCenter;

		AddXMove(tranPlayer.gameObject, vWidth / 2f, 0.5f, "PlayerMove");
	}

	/// <summary>
	/// Runs when the marker's step tween ends, or with null. Hides the won point and advances
	/// enemyIndex. If a next point exists, it becomes fightable and current; otherwise
	/// MParnt.OnThrough receives the last won point.
	/// </summary>
	private void PlayerMove(TweenPosition tp)
	{
		if (tp != null)
		{
			Destroy(tp);
		}

		DungeonGeneralModelResponse winEnemy = null;

		stepsForward ++;

		if (enemys.Count > enemyIndex)
		{
			winEnemy = enemys[enemyIndex].dResponse;
			enemys[enemyIndex].IsCurrent = false;
			Utils.SetActive(enemys[enemyIndex].gameObject, false);
			enemyIndex++;
		}

		if (enemys.Count > enemyIndex)
		{
			enemys[enemyIndex].dResponse.IsCanFight = true;	// 设置是可战斗状态
			enemys[enemyIndex].IsCurrent = true;
			// 更新进度
			UpdateCurrentPoint();

			// After three steps the list scrolls one page, 660 units, left, and TransMove
			// refreshes the display when that ends.
			if (stepsForward >= 3)
			{
				stepsForward = 0;
				AddXMove(tranList.gameObject, -vWidth * 3, 0.5f, "TransMove");
			}
		}
		else
		{
			// 副本扫荡结束
            MParnt.OnThrough(winEnemy, 1);
            IsMove  = false;
        }
    }

	/// <summary>
	/// Adds a new TweenPosition that moves the target by offsetX from where it is, names the method
	/// NGUI will call on this object at the end, and locks movement.
	/// </summary>
	private void AddXMove(GameObject oTarget, float offsetX, float duration, string callBackName)
	{
		Vector3 pos = oTarget.transform.localPosition;
		TweenPosition tw = oTarget.AddComponent<TweenPosition>();
		tw.from = pos;
		pos.x += offsetX;
        tw.to = pos;
		tw.duration = duration;
		tw.eventReceiver = this.gameObject;
		tw.callWhenFinished = callBackName;
		IsMove = true;
	}

	private void TransMove(TweenPosition tp)
	{
		Destroy(tp);
        UpdateCurrentPoint();
    }
    #endregion
    
    #region 单个途经点功能处理
    public int playerMoveState { get; set; }

    /// <summary>
    /// Ignored while a move runs or the parent disallows fighting. The first tap walks the marker
    /// half a spacing, 110 units, before the fight starts; if the marker already stepped, the fight
    /// starts at once. The fight always targets enemys[enemyIndex], not the tapped point.
    /// </summary>
    public void OnFight(DungeonEnemy de)
    {
        if (MParnt.IsCanFight && !IsMove)
        {
			if(playerMoveState == 0)
			{
				playerMoveState = 1;
				AddXMove(tranPlayer.gameObject, vWidth / 2f, 0.5f, "PlayerMove1");
			}
			else if(playerMoveState == 1)
			{
				PlayerMove1(null);
			}
            IsMove = true;
        }
    }

	/// <summary>
	/// Starts the fight for the current point by its event code: 1 and 2 load their event scenes,
	/// and any other code sends a dungeon request of type 2 with the cached dungeon ids.
	/// </summary>
	private void PlayerMove1(TweenPosition tw)
	{
		if(tw != null) Destroy(tw);
		DungeonEnemy de = null;
		if (enemys.Count > 0)
		{
			de = enemys[enemyIndex];
			if (de.pointEvent == 1)
			{
				SceneManager.Instance.loadScene<FightEventViewScript>(60219).General_Id = de.dResponse.General_id;
			}
			else if (de.pointEvent == 2)
			{
				SceneManager.Instance.loadScene<FightEventMoraViewScript>(60218).ModeResponse = de.dResponse;
			}
			else
			{
				SendDungeon(2, GameCache.CurrentDungeonId, de.dResponse.General_id, GameCache.dungeonMapID, false);
			}
		}
	}
    
    /// <summary>
    /// Replaces the data of the first point whose General_id matches; nothing happens before a
    /// response has been set.
    /// </summary>
    public DungeonGeneralModelResponse PointModeResponse
    {
        set
        {
            DungeonGeneralModelResponse generalResponse = value;
            if (this.response != null)
            {
                for(int i = 0, length = enemys.Count; i < length; i ++)
                {
                    if (enemys[i].dResponse.General_id == generalResponse.General_id)
                    {
                        enemys[i].dResponse = generalResponse;
                        break;
                    }
                }
            }
        }
    }
	private int susseEnemtId;

    #endregion
    
    #region 战略出发
    /// <summary>
    /// 发送副本战斗消息
    /// </summary>
    /// <param name="dungeonType"></param>
    /// <param name="dungeonId"></param>
    /// <param name="generalId"></param>
    /// <param name="dungeonMapID"></param>
    /// <param name="ischecked"></param>
    private void SendDungeon(byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked)
    {
        RequestFactory.SendDungeonRequest(dungeonType, dungeonId, generalId, dungeonMapID, ischecked, 0, true);
    }

    #endregion

}
