/*
 * Fills one first-recharge award page from a PayAwardResponse and turns horizontal drags on it
 * into page changes. Assigning ItemResponse is the entry point: it runs InitSingle or InitMultiple
 * according to mType, and both end in InitCommonInformation, which draws the recharge progress.
 * Both paths load general portraits through SetImageTex and wire skill buttons so that a click
 * sends a pay-award request carrying that general's id. mType must be set before ItemResponse is
 * assigned, and Viewer before the first press, because OnPress reads the viewer's panel and calls
 * its endDrag.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.think.messages;

public class FirstVipItem : MonoBehaviour
{
    public int AwardIndex { get; set; }
    public FirstVipViewScript2 Viewer { get; set; }
    public AwardType mType;
    public UISlider mCurProgress;      // 进度条
    public UILabel mLblGold;           // 充值钱数
    public UILabel[] mLblAwardNums;      // 奖励数量
    public UILabel[] mLblAwardNames;     // 奖励名字
    public UISprite[] mSprAwardIcons;    // 奖励Icons
    public UILabel mLblVipDesc;        // VIP描述
    public UILabel mLblWujiangDesc;      // 武将背景描述
    public UITexture[] mTexWujiang;   // 武将头像
    public UILabel[] mLblWujiangName;    // 武将名字
    public GameObject[] mBtnSkill;        // 剧情按钮
    public GameObject[] mAwards;  // 各种奖励
    public Transform mWujiang;
    public Transform mOther;
    public UISprite mMask;

    /// <summary>
    /// Maps each skill button to the general id it shows, so the single OnClickSkill handler used
    /// by InitMultiple can tell which button was clicked.
    /// </summary>
    private Dictionary<GameObject, int> mGenIdDic = new Dictionary<GameObject, int>();
    private PayAwardResponse itemResponse;

    public PayAwardResponse ItemResponse
    {
        get
        {
            return this.itemResponse;
        }
        set
        {
            this.itemResponse = value;

            // The setter does all the drawing, so each assignment rebuilds the page from the new
            // response.
            if (this.mType == AwardType.Single)
                this.InitSingle();
            else
                this.InitMultiple();
        }
    }

    private void InitSingle()
    {
        generalInfoResponse response = this.itemResponse.PayAwardList[0];
        int count = 0;// 统计物品数

        //  ActionIcon|数量|ActionName#ActionIcon|数量|ActionName#ActionIcon|数量|ActionName
        string item = this.itemResponse.AwardInfo;
        if (!string.IsNullOrEmpty(item))
        {
            string[] fors = item.Split('#');
            for (int i = 0, j = fors.Length; i < j; i++)
            {
                string[] items = fors[i].Split('|');

                // Entries with fewer than three fields are skipped: their slot is neither filled
                // nor activated, and they do not add to count.
                if (items.Length > 2)
                {
                    mSprAwardIcons[i].spriteName = items[0];
                    mLblAwardNums[i].text = items[1];
                    mLblAwardNames[i].text = items[2];
                    ++ count;
                    mAwards[i].SetActive(true);
                }
            }

            // Slots past the number of '#' entries are hidden, up to three slots; for example two
            // entries hide slot 2 only.
            for (int i = fors.Length; i < 3; i++)
            {
                mAwards[i].SetActive(false);
            }
        }
        else
        {
            for (int i = 0, j = mAwards.Length; i < j; i++)
            {
                mAwards[i].SetActive(false);
            }
        }

        // 如果没有物品，移动一下武将框的位置
        if (count == 0)
        {
            // With no award slot shown, the general and other panels each shift 100 units right
            // and the mask becomes fully transparent.
            mWujiang.localPosition += new Vector3(100f, 0f, 0f);
            mOther.localPosition += new Vector3(100f, 0f, 0f);
            mMask.color = new Color(0,0,0,0);
        }

        if (mLblWujiangName != null)
        {
            mLblWujiangName[0].text = response.GeneralName;
        }

        // 奖励总体描述  VIP信息|武将背景信息
        if (!string.IsNullOrEmpty(this.itemResponse.Desc))
        {
            string[] descs = this.itemResponse.Desc.Split('|');
            if (mLblVipDesc)
            {
                mLblVipDesc.text = descs[0];
            }

            if (mLblWujiangDesc)
            {
                mLblWujiangDesc.text = descs[1];
            }
        }

        // 初始化武将头像
        Material material = this.SetImageTex(response.GeneralIcon);
        mTexWujiang[0].material = material;

        // 武将剧情按钮设置剧情ID
        if (mBtnSkill != null)
        {
            // The delegate reads itemResponse when clicked, so it uses whatever response is
            // current at that time.
            UIEventListener.Get(mBtnSkill[0]).onClick = delegate(GameObject o)
            {
                RequestFactory.SentPayAwardRequest(2, 0, itemResponse.PayAwardList[0].GeneralId);
            };
        }
        this.InitCommonInformation();
    }

    private void InitMultiple()
    {
        // 奖励总体描述  VIP信息|武将背景信息
        if (!string.IsNullOrEmpty(this.itemResponse.Desc))
        {
            string[] descs = this.itemResponse.Desc.Split('|');
            if (mLblVipDesc)
            {
                mLblVipDesc.text = descs[0];
            }
        }

        // Clearing first keeps Dictionary.Add from throwing on a button already added by an
        // earlier assignment.
        if (this.mGenIdDic.Count > 0)
        {
            this.mGenIdDic.Clear();
        }

        List<generalInfoResponse> list = this.itemResponse.PayAwardList;


        // Name labels, portraits and skill buttons are indexed by the general's position, so each
        // array needs at least as many entries as PayAwardList.
        for (int i = 0, j = list.Count; i < j; i++)
        {
            // 初始化武将名字
            this.mLblWujiangName[i].text = list[i].GeneralName;

            // 初始化武将头像
            Material material = this.SetImageTex(list[i].GeneralIcon);
            mTexWujiang[i].material = material;

            this.mGenIdDic.Add(this.mBtnSkill[i], list[i].GeneralId);
            UIEventListener.Get(mBtnSkill[i]).onClick = this.OnClickSkill;
        }
        this.InitCommonInformation();
    }

    private void InitCommonInformation()
    {
        // 初始化进度条
        mCurProgress.sliderValue = itemResponse.CurGold * 1f / itemResponse.MaxGold;

        // 初始化进度条文字
        if (itemResponse.CurGold < itemResponse.MaxGold)
        {
            mLblGold.text = string.Format("{0} / {1}", itemResponse.CurGold, itemResponse.MaxGold);
        }
        else
        {
            mLblGold.text = "已完成";
        }
    }

    float cachedPanelX;
    /// <summary>
    /// Compares the viewer panel's x at press and at release: if the panel ended further left the
    /// next page is requested, if further right the previous one, and an unmoved panel changes
    /// nothing. For example pressing at -900 and releasing at -1000 calls endDrag(AwardIndex,
    /// true).
    /// </summary>
    void OnPress(bool isPress)
    {
        if (isPress)
        {
            this.cachedPanelX = this.Viewer.panel.transform.localPosition.x;
        }
        else if (!isPress)
        {
            float newX = this.Viewer.panel.transform.localPosition.x;
            if (cachedPanelX > newX)
            {
                Viewer.endDrag(this.AwardIndex,true);
            }
            else if (cachedPanelX < newX)
            {
                Viewer.endDrag(this.AwardIndex, false);
            }
        }
    }

    private Material SetImageTex(int id)
    {
        // Each call makes a new material with the unlit transparent colored shader and a texture
        // loaded from "guide/" followed by the id.
        Material material = new Material(Shader.Find("Unlit/Transparent Colored"));

        Texture2D tex = Utils.LoadTextureAsResource("guide/" + id) as Texture2D;
        material.mainTexture = tex;
        return material;
    }

    // 技能按钮点击
    private void OnClickSkill(GameObject go)
    {
        int genId = mGenIdDic[go];
        RequestFactory.SentPayAwardRequest(2, 0, genId);
    }

    public enum AwardType
    {
        Single,
        Multiple
    }
}
