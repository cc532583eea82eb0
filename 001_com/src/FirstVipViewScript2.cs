/*
 * Shows first-recharge awards as horizontally paged FirstVipItem pages and drives the recharge,
 * claim and VIP buttons for the current page. Assigning Response either plays the closing sprite
 * animation when Flag is set or builds one page per OpenPayAwardList entry and jumps to PageNum.
 * switchPage is where currentVipIndex is stored; it positions the clipped panel and sets the
 * buttons from that page's GetState. Page changes come from each item's drag through endDrag and
 * from MovePage.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.think.messages;
using com.think.data;
using com.think.scene.VIP;

public class FirstVipViewScript2 : SceneViewer
{
    public GameObject mPrebFirstVipItem1;
    public GameObject mPrebFirstVipItem2;
    public GameObject mBtnRecharge;
    public GameObject mBtnGetAward;
    public GameObject mBtnVip;

    public UIPanel panel;
    public UIGrid mGrid;
    public UITable mTable;
    public GameObject mAnchor;      // 动画父节点
    public GameObject mAnchor2;     // 动画父节点2
    public GameObject mSprite;      // 飞行精灵
    public GameObject mEndPoint;    // 终点

    private List<PayAwardResponse> list;
    private OpenPayAwardResponse response;
    /// <summary>
    /// Index into list of the page shown; -1 until Init runs switchPage.
    /// </summary>
    private int currentVipIndex = -1;

    public OpenPayAwardResponse Response
    {
        get
        {
            return this.response;
        }
        set
        {
            this.response = value;
            if (response.Flag)
            {
                this.OnSpriteScale();
            }else{
                this.Init();
            }
            
        }
    }

    private void Init()
    {
        list = response.OpenPayAwardList;

        GameObject item = null;
        FirstVipItem script = null;

        for (int i = 0, j = list.Count; i < j; i++)
        {
            // Entries with exactly one general use the first prefab, others the second.
            item = Utils.getInst(mGrid.gameObject, list[i].PayAwardList.Count == 1 ? mPrebFirstVipItem1 : mPrebFirstVipItem2);
            script = item.GetComponent<FirstVipItem>();
            // ItemResponse is set before Viewer and AwardIndex; its setter draws the page, and the
            // viewer is only needed later when the item is dragged.
            script.ItemResponse = list[i];
            script.Viewer = this;
            script.AwardIndex = i;
        }

        mGrid.Reposition();

        // PageNum counts from 1, so PageNum 1 opens index 0.
        switchPage((response.PageNum - 1), false);

    }

    #region override
    protected override void _OnStart()
    {
        base._OnStart();
        UIEventListener.Get(mBtnGetAward).onClick = delegate(GameObject o)
        {
            // Reads currentVipIndex at click time, so the claim uses the page shown then; list
            // must already be filled by Init.
            RequestFactory.SentPayAwardRequest(1, list[currentVipIndex].AwardId, 0);
        };

        UIEventListener.Get(mBtnVip).onClick = delegate(GameObject o)
        {
            OnBack();
            //直接跳转到vip界面
            SceneManager.Instance.loadScene(60076);
        };
    }
    #endregion //override

    // 翻页
    public void endDrag(int pageIndex, bool forward)
    {
        int newPageIndex = pageIndex + (forward ? 1 : -1);
        // Out-of-range targets are ignored, so dragging past the first or last page stays put.
        if (newPageIndex >= 0 && newPageIndex < list.Count)
        {
            switchPage(newPageIndex, true);
        }
    }

    private void switchPage(int pageIndex, bool animate)
    {
        currentVipIndex = pageIndex;

        // Pages are 900 units apart: for index 2 the panel moves to x -1800 and the clip range
        // centre to 1800, so the clip window stays over page 2's content.
        if (!animate)
        {
            Vector4 vector = panel.clipRange;
            // 移动panel
            Vector3 vectorPanel = panel.transform.localPosition;
            vectorPanel.x = -pageIndex * 900;
            panel.transform.localPosition = vectorPanel;

            // panel中clipping的区域设置
            vector.x = pageIndex * 900;
            panel.clipRange = vector;
        }
        else
        {
            // 移动panel
            Vector3 vectorPanel = panel.transform.localPosition;
            vectorPanel.x = -pageIndex * 900;

            // SpringPanel eases the panel toward the same target x with strength 15 instead of
            // jumping.
            SpringPanel.Begin(panel.gameObject, vectorPanel, 15);
        }

        SetBtnState(list[currentVipIndex].GetState);
    }

    #region 按钮回调
    private void OnRecharge()                // 充值
    {
        OnBack();
        SceneManager.Instance.Recharge();
    }
    #endregion

    /// <summary>
    /// State 0 shows only recharge; 1 shows an enabled, pulsing claim button; 2 shows a claimed
    /// button with its collider and pulse turned off. Other values leave the buttons unchanged.
    /// </summary>
    private void SetBtnState(int state)
    {
        switch (state)
        {
            case 0:
                this.mBtnRecharge.SetActive(true);
                this.mBtnGetAward.SetActive(false);
                break;
            case 1:
                this.mBtnGetAward.collider.enabled = true;
                this.mBtnRecharge.SetActive(false);
                this.mBtnGetAward.SetActive(true);
                this.mBtnGetAward.GetComponentInChildren<UILabel>().text = "领取任务奖励";
                this.mBtnGetAward.GetComponent<TweenScale>().enabled = true;
                break;
            case 2:
                this.mBtnRecharge.SetActive(false);
                this.mBtnGetAward.SetActive(true);
                this.mBtnGetAward.collider.enabled = false;
                this.mBtnGetAward.GetComponentInChildren<UILabel>().text = "已领取";
                this.mBtnGetAward.GetComponent<TweenScale>().enabled = false;
                break;
        }
    }
    #region 动画
    protected override void EndViewTips()
    {
        OnSpriteScale();
    }

    private void OnSpriteScale()
    {

        mAnchor2.SetActive(true);
        mAnchor.SetActive(false);

        Invoke("OnSpriteMove", 1);
    }

    private void OnSpriteMove()
    {
        TweenPosition tp = mSprite.AddComponent<TweenPosition>();
        tp.from = new Vector3(0, 0, -1);
        tp.to = new Vector3(617.515f, -161.396f, -1);

        if (MainUI.instance != null)
        {
            Transform t = MainUI.instance.Buttons2[2].transform;
            mEndPoint.transform.parent = t.parent;
            mEndPoint.transform.localPosition = t.localPosition;

            mEndPoint.transform.parent = mAnchor2.transform;
            tp.to = mEndPoint.transform.localPosition + new Vector3(0, 0, -10);
        }

        tp.duration = 1f;

        tp.eventReceiver = this.gameObject;
        tp.callWhenFinished = "OnBack";
    }
    #endregion 动画
    #region 快捷键

    private void MovePage(int dir)
    {
        // dir 1 moves forward and -1 back; other values, and moves past either end, do nothing.
        if (dir == 1 && currentVipIndex < list.Count - 1)
        {
            switchPage(++currentVipIndex, true);
        }
        else if (dir == -1 && currentVipIndex > 0)
        {
            switchPage(--currentVipIndex, true);
        }
    }

    #endregion
}
