/*
 * Shows four king war tabs, selected by the values 2 to 5: sign-up reward text, fight log, bet
 * list and the player's own body value list. The Response setter merges each reply into one cached
 * KingsFightResponse, with the sign-up text kept apart in kingSignUpRewardTips, and redraws only
 * when the reply belongs to the current tab. OnOperation switches tabs: it resets the scroll
 * panel, clears the shown content, then draws from the cache or requests the missing part. The
 * three text tabs share labelKingSignUpReward, and the fight log tab fills LGrid with rows.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.prefab;
using System;
using System.Text;
public class KingWarInfoViewScript : SceneViewer
{
    //0报名信息 1战场日志 2下注，3我的身价
    public UILabel labelKingSignUpReward;
    public Transform[] transCheckBoxs;
    public UICheckbox[] checkBoxs;
    public UIGrid LGrid;
    public UIPanel panelInfo;
    /// <summary>
    /// Captured in _OnAwake so that OnOperation can return the scrolled panel to its starting place
    /// on every tab change.
    /// </summary>
    private Vector3 panelInitPoint;
    private Vector4 panelInitClip;
    private int resType;
    private string str_no_sign_up_tip = "亲~~你没有报名哦，下次记得来哟~";
    private string str_no_Bet_tip = "亲~~你没有下注哦~";
    private string str_no_Bodytip = "亲~~还没人下注你哦~";
    private string kingSignUpRewardTips = null;
    List<MonoBehaviour> listInfos = null;
    protected override void _OnAwake()
    {
        base._OnAwake();
        panelInitPoint = panelInfo.transform.localPosition;
        panelInitClip = panelInfo.clipRange;
    }
    /// <summary>
    /// Valid values are 2 to 5, and checkBoxs[resType - 2] maps them to indices 0 to 3; for
    /// example, 4 checks checkBoxs[2]. The setter writes the field directly, so a later OnOperation
    /// with the same value is ignored, and the requested reply is what fills the tab.
    /// </summary>
    public int ResType
    {
        get
        {
            return resType;
        }
        set
        {
            resType = value;
            checkBoxs[resType - 2].isChecked = true;
            RequestFactory.SendKingsFightRequest((byte)resType, 0, 0, 0);
        }
    }
    KingsFightResponse response;
    /// <summary>
    /// The first reply becomes the cache object itself. Later replies copy over only the fields
    /// their __isset flags mark, so a tab that is already loaded keeps its data when a reply for
    /// another tab arrives.
    /// </summary>
    public KingsFightResponse Response
    {
        set
        {
            if (response == null)
            {
                response = value;
            }
            if (value.__isset.state)
            {
                response.State = value.State;
            }
            //报名信息
            switch (value.ResType)
            {
                case 2:
                    if (value.__isset.content)
                    {
                        kingSignUpRewardTips = value.Content;
                    }
                    break;
                //战场日志
                case 3:
                    if (value.__isset.kingsFightLogList)
                    {
                        response.KingsFightLogList = value.KingsFightLogList;
                    }
                    break;
                //下注
                case 4:
                    if (value.__isset.betList)
                    {
                        response.BetList = value.BetList;
                    }
                    break;
                case 5:
                    if (value.__isset.bodyValueList)
                    {
                        response.BodyValueList = value.BodyValueList;
                    }
                    break;
            }
            // A reply for a tab the user has since left only updates the cache above; OnOperation
            // draws it from the cache later.
            if (resType == value.ResType)
            {

                switch (resType)
                {
                    //报名信息
                    case 2:
                        if (kingSignUpRewardTips != null)
                        {
                            labelKingSignUpReward.text = kingSignUpRewardTips;
                            AddKingSignUpTipsMove();
                        }
                        else
                        {
                            labelKingSignUpReward.text = string.Empty;
                            ClearKingSignUpTipsMove();
                        }
                        break;
                    case 3:
                        SetKingFightLogList();
                        break;
                    case 4:
                        SetBetListInfo();
                        break;
                    case 5:
                        SetMyBodyInfo();
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Adds rows without removing old ones, since OnOperation calls Clear first. Rows are created
    /// from the last entry to the first, so the list [a, b, c] shows c, b, a.
    /// </summary>
    void SetKingFightLogList()
    {
        if (response.__isset.kingsFightLogList && response.KingsFightLogList != null)
        {
            if (listInfos == null)
            {
                listInfos = new List<MonoBehaviour>();
            }
            UnityEngine.Object logInfo = PrefabComponentManager.instance.GetPrefabComponent(Param.KINGWAR_PLAYER_FIGHTLOG);
            //从最颠倒顺序添加进去
            for (int i = response.KingsFightLogList.Count - 1; i >= 0; i--)
            {
                KingItemFightLogScript script = Utils.getInst(LGrid.gameObject, logInfo).GetComponent<KingItemFightLogScript>();
                if (script)
                {
                    script.Response = response.KingsFightLogList[i];
                }
                listInfos.Add(script);
            }
            LGrid.Reposition();
        }
        else
        {
            // With no log list, the shared label is emptied and made non-draggable instead.
            labelKingSignUpReward.text = string.Empty;
            ClearKingSignUpTipsMove();
        }
    }
    /// <summary>
    /// Joins the entries in order with a blank line between each pair and none after the last; [a,
    /// b] gives a, a blank line, then b. The label is then made draggable, and with no list it is
    /// emptied and made non-draggable.
    /// </summary>
    void SetMyBodyInfo()
    {
        if (response.__isset.bodyValueList)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0, count = response.BodyValueList.Count; i < count; i++)
            {
                sb.Append(response.BodyValueList[i]);
                if (i < count - 1)
                {
                    sb.Append("\n\n");
                }
            }
            labelKingSignUpReward.text = sb.ToString();
            AddKingSignUpTipsMove();
        }
        else
        {
            labelKingSignUpReward.text = string.Empty;
            ClearKingSignUpTipsMove();
        }
    }
    /// <summary>
    /// Joins the bets in reverse order with blank lines between them, so [a, b, c] shows c, b, a.
    /// Unlike the other text tabs, it only activates the label and adds no drag support. A null or
    /// empty list shows str_no_Bet_tip.
    /// </summary>
    void SetBetListInfo()
    {
        if (response.BetList != null && response.BetList.Count > 0)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = response.BetList.Count - 1; i >= 0; i--)
            {
                sb.Append(response.BetList[i]);
                if (i != 0)
                {
                    sb.Append("\n\n");
                }
            }
            labelKingSignUpReward.text = sb.ToString();
            Utils.SetActive(labelKingSignUpReward.gameObject, true);
        } 
        else
        {
            labelKingSignUpReward.text = str_no_Bet_tip;
            ClearKingSignUpTipsMove();
        }
    }
    /// <summary>
    /// Makes the shared label scrollable. It activates the label, adds UIDragPanelContents only if
    /// it is missing, then adds a collider through NGUITools so the label can receive drags.
    /// </summary>
    void AddKingSignUpTipsMove()
    {
        Utils.SetActive(labelKingSignUpReward.gameObject, true);
        UIDragPanelContents dr = labelKingSignUpReward.gameObject.GetComponent<UIDragPanelContents>();
        if (dr == null)
        {
            labelKingSignUpReward.gameObject.AddComponent<UIDragPanelContents>();
        }
        NGUITools.AddWidgetCollider(labelKingSignUpReward.gameObject);
    }
    /// <summary>
    /// Undoes AddKingSignUpTipsMove by destroying the drag component and the BoxCollider; the label
    /// stays active.
    /// </summary>
    void ClearKingSignUpTipsMove()
    {
        Utils.SetActive(labelKingSignUpReward.gameObject, true);
        UIDragPanelContents dr = labelKingSignUpReward.gameObject.GetComponent<UIDragPanelContents>();
        if (dr)
        {
            DestroyImmediate(dr);
        }
        BoxCollider bc = labelKingSignUpReward.gameObject.GetComponent<BoxCollider>();
        DestroyImmediate(bc);
    }
    /// <summary>
    /// Key events use the same values, 2 to 5, as ResType, and pressing the current tab does
    /// nothing. Cached data is drawn at once; otherwise a request of that type is sent, and the
    /// Response setter draws the reply.
    /// </summary>
    void OnOperation(int keyEvent)
    {
        if (resType != keyEvent)
        {
            resType = keyEvent;
            ClearKingSignUpTipsMove();
            panelInfo.transform.localPosition = panelInitPoint;
            panelInfo.clipRange = panelInitClip;
            Clear();
            switch (keyEvent)
            {
                case 2:
                    if (kingSignUpRewardTips == null)
                    {
                        RequestFactory.SendKingsFightRequest(2, 0, 0, 0);
                    }
                    else
                    {
                        labelKingSignUpReward.text = kingSignUpRewardTips;
                        Utils.SetActive(labelKingSignUpReward.gameObject,true);
                    }
                    break;
                case 3:
                    if (response == null || !response.__isset.kingsFightLogList)
                    {
                        RequestFactory.SendKingsFightRequest(3, 0, 0, 0);
                    }
                    else
                    {
                        SetKingFightLogList();
                    }
                    break;
                case 4:
                    if (response == null || !response.__isset.betList)
                    {
                        RequestFactory.SendKingsFightRequest(4, 0, 0, 0);
                    }
                    else
                    {
                        SetBetListInfo();
                    }
                    break;
                case 5:
                    if (response == null || !response.__isset.bodyValueList)
                    {
                        RequestFactory.SendKingsFightRequest(5, 0, 0, 0);
                    }
                    else
                    {
                        SetMyBodyInfo();
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Hides the shared label and destroys every fight log row, leaving listInfos empty for reuse.
    /// </summary>
    private void Clear()
    {
        Utils.SetActive(labelKingSignUpReward.gameObject,false);
        if(listInfos != null)
        {
            foreach (MonoBehaviour go in listInfos)
            {
                DestroyImmediate(go.gameObject);
            }
            listInfos.Clear();
        }
    }
}
