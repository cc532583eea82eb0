/*
 * Trial screen for one selected general. Assigning Response runs Init, which places the current
 * trial entry at transShiLian[0] and the next one at transShiLian[1], toggles the trial and
 * upgrade buttons, shows the feat cost and shows a non-clickable general card. A general update
 * for the same general either refreshes directly or, when the trial id changed, runs a timed
 * advance. That advance spawns an effect, shows the new stage in the next slot after 0.8 s, tweens
 * it into the current slot after another 1 s, removes the old entry and rebuilds the next-stage
 * preview. tempGeneral carries the pending general through these Invoke steps and blocks new trial
 * requests until it is cleared.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using com.think.data.cache;
using com.think.data.cache.general;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.messages;

public class ShiLianViewScript : SceneViewer, IUpdater, IGeneralUpdater, PlayerPropertyUpdater
{
    public UILabel labelGold;

    public GeneralsListScript gls;

    public GameObject ShiLianParnt;

    public GameObject GeneralAni;

    public GameObject GeneralShiLian;

    public UIButtonEventScript buttonShiLian;

    public UIButtonEventScript buttonUpgrade;

    /// <summary>
    /// The general card instantiated under transGeneral. It is reused for as long as the selected
    /// General_id stays the same.
    /// </summary>
    private GeneralListItemViewScript selectionGeneral;

    public UILabel labelShiLianInfo;

    public UnityEngine.Transform[] transShiLian;

    public UnityEngine.Transform transGeneral;

    public UIButtonEventScript buttonGetFeat;

    /// <summary>
    /// currentS sits at transShiLian[0] and nextS at transShiLian[1]; both are null when their
    /// stage is absent.
    /// </summary>
    private ShiLianItemScript currentS;

    private ShiLianItemScript nextS;

    #region 是否有洗练和的状态机器
    private GeneralResponse response;
    public GeneralResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            Init();
        }
    }
    #endregion

    protected override void _OnStart()
    {
        base._OnStart();
        gls.ParentViewer = this;
        // Before any Response has been assigned, this call does nothing because response is null.
        Init();

        PlayerManager.instance.Regist(Property.feat, this, true);
    }

    protected override void _OnDestroy()
    {
        base._OnDestroy();
        PlayerManager.instance.Unregist(Property.feat, this);

        unregistUpdateListener();
    }

    private void Init()
    {
        if (response != null)
        {
            if (response.GeneralPeirasmos != null)
            {
                // IsUpgrade true shows the trial button and false shows the upgrade button. Both
                // are hidden further down when there is no next stage.
                Utils.SetActive(buttonShiLian.gameObject, response.GeneralPeirasmos.IsUpgrade);
                Utils.SetActive(buttonUpgrade.gameObject, !response.GeneralPeirasmos.IsUpgrade);

                // An Add_hp of zero or less means there is no current stage, so any existing
                // current entry is destroyed.
                if (response.GeneralPeirasmos.Add_hp > 0)
                {
                    if (currentS == null)
                    {
                        currentS = Utils.getInst(ShiLianParnt, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM)).GetComponent<ShiLianItemScript>();
                        currentS.gameObject.transform.localPosition = transShiLian[0].localPosition;
                    }
                    currentS.SetShiLianInfo(response.GeneralPeirasmos.Peirasmos_name, response.GeneralPeirasmos.Add_hp, response.GeneralPeirasmos.Peirasmos_id,true, this);
                }
                else
                {
                    if (currentS != null)
                    {
                        DestroyImmediate(currentS.gameObject);
                        currentS = null;
                    }
                }

                if (response.GeneralPeirasmos.Next_add_hp > 0)
                {
                    if (nextS == null)
                    {
                        nextS = Utils.getInst(ShiLianParnt, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM)).GetComponent<ShiLianItemScript>();
                        nextS.gameObject.transform.localPosition = transShiLian[1].localPosition;
                    }
                    // The preview entry always passes 9999, so it has no animation and is drawn in
                    // white.
                    nextS.SetShiLianInfo(response.GeneralPeirasmos.Next_peirasmos_name, response.GeneralPeirasmos.Next_add_hp, 9999, false, this);
                }
                else
                {
                    if (nextS != null)
                    {
                        DestroyImmediate(nextS.gameObject);
                        nextS = null;
                    }
                    
                    Utils.SetActive(buttonShiLian.gameObject, false);
                    Utils.SetActive(buttonUpgrade.gameObject, false);
                }

                // The cost shown here is the same Consume_feat that OnSpurt checks against the
                // player's feat.
                labelShiLianInfo.text = Convert.ToString(response.GeneralPeirasmos.Consume_feat);
            }//end if (response.generalPeirasmos != null)


            // Destroy is deferred to the end of the frame, so the card is deactivated first to
            // hide it right away.
            if (selectionGeneral != null && selectionGeneral.Response.General_id != response.General_id)
            {
                Utils.SetActive(selectionGeneral.gameObject, false);
                Destroy(selectionGeneral.gameObject);
                selectionGeneral = null;
            }
            //没有选中的武将项
            if (selectionGeneral == null)
            {
                UnityEngine.Object prefabObj = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + response.General_type);
                GameObject go = Utils.getInst(transGeneral.gameObject,
                    prefabObj);
                selectionGeneral = go.GetComponent<GeneralListItemViewScript>();
                // The collider is turned off so the card shown here cannot be clicked.
                selectionGeneral.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            selectionGeneral.Response = response;

            selectionGeneral.IsActivateLv = true;
            selectionGeneral.IsActivateName = true;
        }
    }

    private void OnActivateGeneral(GeneralResponse general)
    {
        Response = general;
    }

    protected override void _OnDisable()
    {
    }

    private GeneralResponse tempGeneral;

    //武将洗练升级之后再活动区域进行更新
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (item.GetUpdateItemType() == UpdateItemType.GENERAL)
        {
            if (type == UpdateType.UPDATE || type == UpdateType.REFRESH)
            {
                GeneralItem gItem = item as GeneralItem;
                if (response != null && response.General_id == gItem.Response.General_id)
                {
                    // Exactly one of GeneralAni and GeneralShiLian is active, chosen by IsUpgrade.
                    Utils.SetActive(GeneralAni, gItem.Response.GeneralPeirasmos.IsUpgrade);
                    Utils.SetActive(GeneralShiLian, !gItem.Response.GeneralPeirasmos.IsUpgrade);

                    {//洗练特效播放期间一直有更新

                        //有进阶时，之后播放进阶的动画用的
                        if (currentS == null || currentS.ShiLianType != gItem.Response.GeneralPeirasmos.Peirasmos_id)
                        {
                            tempGeneral = gItem.Response;
                            GameObject go = Utils.getInst(ShiLianParnt, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM_ANI + 5));
                            // Response is not updated yet; the new data waits in tempGeneral until
                            // the tween has finished.
                            this.Invoke("UpdateGeneralPeirasmon", 0.8f);
                        }
                        else
                        {
                            // The trial id is unchanged, so the screen refreshes directly without
                            // an animation.
                            Response = gItem.Response;
                        }
                    }
                }
            }
        }
    }

    private void UpdateGeneralPeirasmon()
    {
        Utils.SetActive(GeneralAni,true);
        if (tempGeneral != null)
        {
            // If another general was selected during the 0.8 s delay, no further steps run.
            if (response.General_id == tempGeneral.General_id)
            {
                if (nextS == null)
                {
                    nextS = Utils.getInst(ShiLianParnt, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM)).GetComponent<ShiLianItemScript>();
                    nextS.gameObject.transform.localPosition = transShiLian[1].localPosition;
                }
                // The new stage is shown in the next slot with its real id, so it gets its
                // animation, and with isCurrent false, so it stays white until it moves.
                nextS.SetShiLianInfo(tempGeneral.GeneralPeirasmos.Peirasmos_name, tempGeneral.GeneralPeirasmos.Add_hp, tempGeneral.GeneralPeirasmos.Peirasmos_id, false, this);

                this.Invoke("MoveJinJieAni", 1.0f);
            }
        }
    }

    private void MoveJinJieAni()
    {
        // This guard prevents a second tween while one is still attached. EndJinJieRemove removes
        // the tween when it finishes.
        if (nextS.gameObject.GetComponent<TweenPosition>() == null)
        {
            TweenPosition tw = nextS.gameObject.AddComponent<TweenPosition>();
            tw.from = tw.gameObject.transform.localPosition;
            tw.to = transShiLian[0].localPosition;
            tw.duration = 0.4f;
            tw.eventReceiver = gameObject;
            tw.callWhenFinished = "EndJinJieRemove";

            tw.enabled = true;
            // The old current entry is removed 0.05 s after the tween starts, so the new entry
            // slides into an empty slot.
            this.Invoke("DelOldShiLian", 0.05f);
        }
    }

    private void DelOldShiLian()
    {
        if (currentS != null)
        {
            DestroyImmediate(currentS.gameObject);
            currentS = null;
        }

        Utils.SetActive(GeneralAni, false);
    }

    private void EndJinJieRemove(TweenPosition tw)
    {
        DestroyImmediate(tw);
        currentS = nextS;

        nextS = null;
        // The next-stage preview is rebuilt from tempGeneral. Then Response = tempGeneral runs
        // Init, which reuses both entries because they are now non-null. Clearing tempGeneral
        // afterwards allows OnSpurt to send requests again.
        if (tempGeneral != null)
        {
            nextS = Utils.getInst(ShiLianParnt, PrefabComponentManager.instance.GetPrefabComponent(Param.SHiLIAN_ITEM)).GetComponent<ShiLianItemScript>();
            nextS.name = "nextS";
            nextS.gameObject.transform.localPosition = transShiLian[1].localPosition;
            nextS.SetShiLianInfo(tempGeneral.GeneralPeirasmos.Next_peirasmos_name, tempGeneral.GeneralPeirasmos.Next_add_hp, 9999, false, this);

            Response = tempGeneral;
            tempGeneral = null;
        }
    }

    //考虑到武将动态可能有多个，当前修改的可能正好是该将领
    public void UpdateItemList(List<IUpdateItem> items)
    {
        foreach (IUpdateItem item in items)
        {
            if (item.GetUpdateItemType() == UpdateItemType.GENERAL)
            {
                GeneralItem gItem = item as GeneralItem;
                // List updates apply the new data directly, without the advance animation.
                if (response != null && response.General_id == gItem.Response.General_id)
                {
                    Response = gItem.Response;
                }
            }
        }
    }

    #region load scene

    //界限突破
    private void OnSpurt(int keyEvent)
    {
        #region 界限突破
        // keyEvent values below 3 try a trial; 3 or more open scene 60090.
        if (keyEvent < 3)
        {
            // Requests are blocked while an advance animation is pending, because tempGeneral is
            // then non-null.
            if (tempGeneral == null && response != null)
            {
                int playerFeat = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.feat));
                // For example, with a feat of 500 and a cost of 600, no request is sent and a
                // highlight is placed on buttonGetFeat instead.
                if (playerFeat >= response.GeneralPeirasmos.Consume_feat)
                {
                    RequestFactory.GetPlayerEmbattleRequest(response.General_id, 0, 2);
                }
                else
                {//提示玩家声望不足
                    SceneManager.Instance.createHighLight(20130906, buttonGetFeat.transform, 1, 0, 5.0f, 1.0f);
                }
            }
        #endregion
        }
        else{
            SceneManager.Instance.loadScene(60090);
        }
    }
    #endregion

    /// <summary>
    /// 声望发生变化
    /// </summary>
    /// <param name="p"></param>
    /// <param name="value"></param>
    public void UpdatePlayerProperty(Property p, object value)
    {
        if (p == Property.feat)
        {
            // Only feat changes are handled, because _OnStart registers this screen for
            // Property.feat alone.
            labelGold.text = "" + Convert.ToString(value);
        }
    }

    //加载声望界面，获得声望，在获得声望之后，如果满足条件，再次点洗练按钮
    private void OnGetFeat()
    {
        SceneManager.Instance.loadScene(60090);

    }

    internal void RemoveSHiLianAni(bool IsCurrent)
    {
    }
}
