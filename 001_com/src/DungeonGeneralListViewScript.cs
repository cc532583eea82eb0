/*
 * Shows a dungeon stage's enemy generals as prefab items laid out in a grid, shows the player's
 * forces and token counts, and decides whether a fight may start. AddGeneralDungeon places each
 * item in a grid slot, either tweening it up from below or placing it directly, and EnemyMove runs
 * when that tween ends to attach the target marker. Property updates come through
 * UpdatePlayerProperty, registered in _OnStart and unregistered in _OnDestroy. GeneralMove scrolls
 * the panel and then calls OnGeneralMoveFinished, which sets IsFinshEnemyAnimation; IsCanFight
 * returns false until that flag is set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.player;
using System.Text;

public class DungeonGeneralListViewScript :SceneViewer,PlayerPropertyUpdater
{
    public UILabel dungeonTitleName;//关卡名
    public UILabel labelExploit;
    public UILabel labelToken;//体力
    public UILabel labelTokenTip;
    public UIGrid mGrid;//父物体
    public GameObject TargerDungeon;
    public GameObject objEnemyTalk;
    public UILabel labelEnemyTalk;
	private float startMove_y;
    public UIPanel panelEnemyLisy;
    protected List<DungeonNormalItemScript> enemyList = new List<DungeonNormalItemScript>();//敌将列表
    #region 移动
    /// <summary>
    /// Shared spawn position for new items; _OnAwake sets its y to -600, so untweened items start
    /// below the grid until AddGeneralDungeon positions them.
    /// </summary>
    private Vector3 enemtInitPossiton = Vector3.zero;
    internal bool IsFinshEnemyAnimation ;
    public UnityEngine.Object mPrefabsDungeon
    {
        get ;
        set ;
    }
	/// <summary>
	/// Grid layout: maxPreLine items per row, cx is the column spacing and cy the row spacing, in
	/// local units.
	/// </summary>
	public int maxPreLine =10;
    public int cx =150;
    public int cy=275;
    protected override void _OnAwake()
    {
        base._OnAwake();
		enemtInitPossiton.y = -600;
    }

    public void OpenButButtonLight()
    {

        if (buttonBuyTokenLightKey == 0)
        {
            // The key is created once from the low 24 bits of the current time and then reused, so
            // repeated calls pass the same key to createHighLight.
            buttonBuyTokenLightKey = (int)(Utils.getCurrentTime() & 0xffffff);
        }
        SceneManager.createHighLight(buttonBuyTokenLightKey, buttonBuyToken.transform, 1, 0, 5, 1);
    }

    public StrategyListScript strategyList { get; set; }
    protected override void _OnStart()
    {
        base._OnStart();
        // The true argument is passed for both registrations; _OnDestroy removes both so the
        // manager no longer calls this object after it is destroyed.
        PlayerManager.instance.Regist(Property.forces, this, true);
        PlayerManager.instance.Regist(Property.token, this, true);

        strategyList = this.gameObject.GetComponentInChildren<StrategyListScript>();
        if (strategyList != null)
        {
            strategyList.SendStrategyList();
        }
    }
    #endregion
    #region 下一场战役
    //清除敌将列表
    protected void ClearEnemyList()
    {
        // Deactivates each item before destroying it because Destroy only takes effect at the end
        // of the frame.
        foreach (DungeonNormalItemScript item in enemyList)
        {
            Utils.SetActive(item.gameObject, false);

            GameObject.Destroy(item.gameObject);
        }
        enemyList.Clear();
    }
    protected override void _OnDestroy()
    {

        PlayerManager.instance.Unregist(Property.forces, this);
        PlayerManager.instance.Unregist(Property.token, this);
        base._OnDestroy();
    }
    #endregion
    #region 关卡敌将显示界面的显示
    //添加敌将

	public DungeonNormalItemScript AddGeneralDungeon(int generalId, DungeonGeneralModelResponse dm,bool isGird = true)
    {
        //判断有没有当前武将的头像
        foreach (DungeonNormalItemScript has in enemyList)
        {
            if (has.GeneralId == generalId)
            {
                return null;
            }
        }
		GameObject itemObject = Utils.getInst(mGrid.gameObject, mPrefabsDungeon,enemtInitPossiton);
		DungeonNormalItemScript item = itemObject.GetComponent<DungeonNormalItemScript>();
		item.MParnt = this.gameObject;
        item.GeneralId = generalId;
        item.ModeResponse = dm;
        // The new item's index is the current count, which fixes its grid slot and its name
        // suffix.
        int tx = enemyList.Count;
        itemObject.name = "Dungeon" + tx ;
		Vector3 v =Vector3.zero;
        if (isGird)
        {
            // Example with the defaults: tx = 13 gives x = (13 % 10) * 150 = 450; the tween starts
            // at y = -600.
            v.x = (tx % maxPreLine) * cx;
            v.y = -600;
            Vector3 targerV = Vector3.zero;
            targerV.x = v.x;
            // Integer division truncates, so for tx = 13 the target y is (-13 / 10) * 275 = -275,
            // the second row.
            targerV.y = (-tx / maxPreLine * cy);
            TweenPosition tp = item.gameObject.AddComponent<TweenPosition>();
            tp.from = v;
            tp.to = targerV;
            tp.duration = 0.2f;
            tp.eventReceiver = this.gameObject;
            // When the tween ends it calls EnemyMove on this object by name, passing the tween.
            tp.callWhenFinished = "EnemyMove";
        }
        else
        {
            v.x = (tx % maxPreLine) * cx;
            v.y = (-tx / maxPreLine * cy);
            item.gameObject.transform.localPosition = v;
        }
        if (dm != null)
        {
            item.HasFight = dm.IsCanFight;
        }
        enemyList.Add(item);
        return item;
    }
    private void EnemyMove(TweenPosition tw)
    {
        // A dungeonTargerId of zero means no target, so the marker is left as it is.
        if (GameCache.dungeonTargerId != 0)
        {
            DungeonNormalItemScript targer = tw.gameObject.GetComponentInChildren<DungeonNormalItemScript>();
            if (targer != null && GameCache.dungeonTargerId == targer.GeneralId && targer.gameObject != null)
            {
                // Parents the shared marker to the matching item so it follows that item, 135
                // units above its origin.
                TargerDungeon.transform.parent = targer.gameObject.transform;
                TargerDungeon.transform.localPosition = new Vector3(0, 135, 0);
                Utils.SetActive(TargerDungeon, true);
            }
        }
        // Removes the finished tween component from the item.
        GameObject.DestroyImmediate(tw);
    }
    #endregion
    #region 声望军令的显示
    public void UpdatePlayerProperty(Property p, object value)
    {
        if (p == Property.forces)
        {
            StringBuilder sb = new StringBuilder();
            // Forces are shown as current/max, both formatted with Utils.dataConversion; tokens
            // further down are shown as raw integers.
            int cur = Convert.ToInt32(value);
            int max = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.maxForces));
            sb.Append(Utils.dataConversion(cur)).Append("/").Append(Utils.dataConversion(max));
            labelExploit.text = sb.ToString();
        }
        else if (p == Property.token)
        {
            int cur = Convert.ToInt32(value);
            int max = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.maxTokenNum));
            labelToken.text = cur + "/" + max;
            if (labelTokenTip != null)
            {
                // The token tip is visible only while tokens are below their maximum.
                Utils.SetActive(labelTokenTip.gameObject, cur < max);
            }
        }
    }
    #endregion
    public void CloseTaskTarger()
    {
        Utils.SetActive(TargerDungeon, false);
    }
    #region 购买军令相关
    //购买体力
    protected void OnBuyToken()
    {
        RequestFactory.SendBuyRequest(0,0);
    }
    #endregion

    #region 战斗判断
    /// <summary>
    /// 点击开始战斗时候判断是否能进行战斗
    /// </summary>
    /// <returns></returns>
    protected bool IsCanFight()
    {
        // Checks run in a fixed order: list animation finished, then tokens, then forces; each
        // failure shows a tip, highlights the matching label, and stops there.
        if (!IsFinshEnemyAnimation)
        {
            return false;
        }
        if(Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token))==0)
        {
			
            this.SceneManager.AddTips("军令不足，无法进入战斗");
			SceneManager.Instance.createHighLight(SceneId, labelToken.transform, 1, 1, 3, 2);
            return false;
        }
        if (Convert.ToInt32(PlayerManager.instance.GetProperty(Property.forces)) == 0)
        {
			
            this.SceneManager.AddTips("兵力不足，无法进入战斗");

			SceneManager.Instance.createHighLight(SceneId, labelExploit.transform, 1, 1, 3, 1);
            return false;
        }
        return true;
    }
    #endregion
    /// <summary>
    /// 更新关卡敌将
    /// </summary>
    /// <param name="generalId">敌将Id</param>
    /// <param name="response">相应数据</param>
    public void UpdateDungeonGeneral(int generalId, DungeonGeneralModelResponse response)
    {
        if(enemyList!=null)
        {
            // Only the first item with this general id gets the new response.
            foreach(var dgs in enemyList)
            {
                if(dgs.GeneralId==generalId)
                {
                    dgs.ModeResponse = response;
                    break;
                }
            }
            bool has=false;
            // Scans from the end, so the bubble goes to the highest-index item whose response is
            // marked current and whose description is not "0"; with no such item the bubble is
            // hidden.
            for (int i = enemyList.Count - 1; i >= 0; i--)
            {
                if (enemyList[i].ModeResponse != null && enemyList[i].ModeResponse.IsCurrentDungeonGeneral &&enemyList[i].ModeResponse.GeneralDesc != "0")
                {
                    has = true;
                    AddEnemyTalk(enemyList[i], i);
                    break;
                }
            }
            if (!has)
            {
                Utils.SetActive(objEnemyTalk, false);
            }
        }
    }
    private void AddEnemyTalk(DungeonNormalItemScript dgx, int index)
    {
        Utils.SetActive(objEnemyTalk, true);
        // The single talk bubble is re-parented to the chosen item, so only one item shows it at a
        // time.
        objEnemyTalk.transform.parent = dgx.gameObject.transform;
        objEnemyTalk.transform.localPosition = new Vector3(0, 0, -10);
        labelEnemyTalk.text = dgx.ModeResponse.GeneralDesc;
        // The bubble and its label get a different rotation for items at index 4 or 9.
        if (index == 4 || index == 9)
        {
            objEnemyTalk.transform.localRotation = new Quaternion(0, 0, 180, 1);
            labelEnemyTalk.transform.localRotation = new Quaternion(0, 0, 180, 1);
        }
    }

    public override void _OnReset()
    {
        base._OnReset();

        if (strategyList != null)
        {
            strategyList.OnReset();
        }
    }

    private int buttonBuyTokenLightKey;
    public UIButtonEventScript buttonBuyToken;

	#region 队员向前移动
	internal void GeneralMove(){
		int maxId = -1;
		// maxId becomes the highest index with a response; it stays -1 when no item has one.
		for(int i = enemyList.Count-1; i >=0; i--){
			if(enemyList[i].ModeResponse != null){
				maxId = i;
				break;
			}
		}
		// Example: the last response at index 7 gives maxId 3, and the panel scrolls to x = -150 *
		// 3 = -450; values of 0 or less skip the spring and finish at once.
		maxId = maxId-4;//當前關卡的上面4個
		if(maxId > 0){
			
			Vector3 v = panelEnemyLisy.transform.localPosition;
			v.x = -cx * maxId;
			
			SpringPanel.Begin(panelEnemyLisy.gameObject,v,15f).onFinished=new SpringPanel.OnFinished(OnGeneralMoveFinished);
		}else{
			OnGeneralMoveFinished();
		}
	}
	public void OnGeneralMoveFinished(){//彈性動畫結束代理
		// Drag support is added to each item only here, after the scroll, together with the flag
		// that IsCanFight requires.
		IsFinshEnemyAnimation = true;
		foreach (DungeonNormalItemScript item in enemyList)
		{
            item.gameObject.AddComponent<UIDragPanelContents>();
		}
	}
	#endregion

}
