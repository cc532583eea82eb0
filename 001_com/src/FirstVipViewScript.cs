/*
 * Drives the first-recharge VIP screen: on start it fills labels and icons from the first scene
 * VIP entry and sets the recharge button text from the player's vip_quest_id, kept current by
 * registering as a property updater until OnBack. The recharge button either requests the reward
 * for quest 40000 or closes the screen and opens recharge. When the view's tips end, the second
 * anchor is shown and after one second a sprite flies toward a main UI button; the screen closes
 * when that tween finishes.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data;
using com.think.scene.VIP;
using com.think.data.cache.player;
using com.think.data.cache.task;

public class FirstVipViewScript :SceneViewer, PlayerPropertyUpdater
{

    public UILabel[] labelItemInfos;
    public UILabel[] labelItemNums;
    public UILabel labelViewInfo;
    public UISprite[] spriteItems;
    public UILabel labelRecharge;
    public GameObject mAnchor;      // 动画父节点
    public GameObject mAnchor2;     // 动画父节点2
    public GameObject mSprite;      // 飞行精灵
    public GameObject mEndPoint;    // 终点

    int quest_id;	// 任务id


  

    protected override void _OnStart()
    {
        base._OnStart();

        mAnchor2.SetActive(false);

        Vip item = VipManager.instance.GetSceneVipItem(0);
        if(item != null)
        {
            labelViewInfo.text = item.VipDesc;

            // 图文
            int length = 0;
            if (item.VipFunctions != null)
            {
                length = item.VipFunctions.Count;

                for (int i = 0; i < length; ++i)
                {                 
                    Utils.SetActive(labelItemInfos[i].gameObject, true);
                    labelItemInfos[i].text = item.VipFunctions[i];
                }
            }

            if (item.VipItems != null)
            {
                length = item.VipItems.Count;

                // Items reuse labelItemInfos, so item names overwrite function texts at the same
                // indices; each label and sprite array needs at least as many entries as the list
                // it shows.
                for (int i = 0; i < length; ++i)
                {
                    Utils.SetActive(spriteItems[i].gameObject, true);
                    Utils.SetActive(labelItemNums[i].gameObject, true);
                    Utils.SetActive(labelItemInfos[i].gameObject, true);

                    labelItemInfos[i].text = item.VipItems[i].itemName;
                    spriteItems[i].spriteName = Convert.ToString(item.VipItems[i].itemIcon);
                    labelItemNums[i].text = item.VipItems[i].itemNum;
                }
            }
            

            // 充值
           quest_id = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vip_quest_id));
            if(quest_id == 40000){
                this.labelRecharge.text = "领取奖励";
            }else{
                this.labelRecharge.text = "立刻充值";
            }
        }

        // Paired with the Unregist call in OnBack.
        PlayerManager.instance.Regist(Property.vip_quest_id, this, true);
    }

    #region 按钮回调


    private void OnRecharge()                // 充值
    {
        if (quest_id == 40000)     // 说明首冲
        {
            RequestFactory.GetQuestRequest(1, TaskManager.TASK_VIP, 40000);

        }
        else
        {
            // OnBack runs first so the updater registration is removed before the recharge scene
            // is opened.
            OnBack();
            SceneManager.Instance.Recharge();
        }

    }
    #endregion


    #region 动画
    private void OnSpriteScale()
    {

        mAnchor2.SetActive(true);
        mAnchor.SetActive(false);

        // Invoke calls OnSpriteMove by name after one second, so the method name must stay
        // unchanged.
        Invoke("OnSpriteMove", 1);
    }

    private void OnSpriteMove()
    {
        TweenPosition tp = mSprite.AddComponent<TweenPosition>();
        tp.from = new Vector3(0, 0, -1);
        // Fallback target used when no MainUI instance exists.
        tp.to = new Vector3(617.515f, -161.396f, -1);

        if (MainUI.instance != null)
        {
            Transform t = MainUI.instance.Buttons2[2].transform;
            // Setting transform.parent keeps the world position, so after copying the button's
            // local position under the button's parent and then reparenting to mAnchor2, the end
            // point's localPosition is the button's location in mAnchor2's space, which the tween
            // uses offset by -10 in z.
            mEndPoint.transform.parent = t.parent;
            mEndPoint.transform.localPosition = t.localPosition;

            mEndPoint.transform.parent = mAnchor2.transform;
            tp.to = mEndPoint.transform.localPosition + new Vector3(0, 0, -10);
        }

        tp.duration = 1f;

        tp.eventReceiver = this.gameObject;
        // The tween calls OnBack by name when it finishes, closing the screen after the one-second
        // flight.
        tp.callWhenFinished = "OnBack";
    }

    //直接跳转到vip界面
    private void OnVipDetail()
    {
        OnBack();
        SceneManager.Instance.loadScene(60076);
    }

    public override void OnBack()
    {
        PlayerManager.instance.Unregist(Property.vip_quest_id, this);
        base.OnBack();

    }

    #endregion


    protected override void EndViewTips()
    {
        OnSpriteScale();
    }

    #region PlayerPropertyUpdater
    /// <summary>
    /// Receives vip_quest_id changes and applies the same label rule as _OnStart.
    /// </summary>
    public void UpdatePlayerProperty(Property p, System.Object value)
    {
        if (p == Property.vip_quest_id)
        {
            quest_id = Convert.ToInt32(value);
            if (quest_id == 40000)
            {
                this.labelRecharge.text = "领取奖励";
            }
            else
            {
                this.labelRecharge.text = "立刻充值";
            }
        }
    }
    #endregion
}
