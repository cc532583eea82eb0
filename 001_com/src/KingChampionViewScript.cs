/*
 * Shows the champion and runner-up from a KingsMoBaiResponse with their icons, the worship count
 * and the award text. OnOperation routes button events: 1 sends kings-fight request 8 for the
 * champion, 3 and 4 open other scenes, and 5 and 6 open the player view for the champion or the
 * runner-up.
 */
using System;
using com.think.data.cache.player;
using com.think.messages;
using UnityEngine;

public class KingChampionViewScript : SceneViewer 
{
    public UILabel labelChampionName;
    public UILabel labelRunnerUpName;
    public UILabel labelMb1Num;
    public UILabel labelViewTips;
    public UILabel labelButton;
    public UILabel labelTitle;
    public UIButtonEventScript buttonMB;
    private int championId = 0;
    private int runnerUpId = 0;
    public UISprite spriteChampionIcon;
    public UISprite spriteRunnerUpIcon;
    /// <summary>
    /// '&amp;' in mbTip is replaced by Mobai_times.
    /// </summary>
    private string mbTip = "膜拜人数：&";
    private string mbKey = "&";
    /// <summary>
    /// Stores both user ids for OnOperation. When IsCan is true, the button and its label are left
    /// as they are.
    /// </summary>
    public void SetMbInfo(KingsMoBaiResponse response,string title)
    {
        championId = response.User_id;
        runnerUpId = response.Secend_user_id;
        labelTitle.text = title;
        labelChampionName.text = response.User_name;
        labelRunnerUpName.text = response.Secend_user_name;
        labelMb1Num.text = Utils.replace(mbTip, mbKey, Convert.ToString(response.Mobai_times));
        labelViewTips.text = response.Award_str;
        
        spriteChampionIcon.spriteName = Convert.ToString(response.Icon);
        spriteRunnerUpIcon.spriteName = Convert.ToString(response.Secend_icon);

        if (!response.IsCan)
        {
            buttonMB.setState(false);
            labelButton.text = "已膜拜";
        }   
    }
    private void OnOperation(int keyEvent)
    {
        switch(keyEvent)
        {
            case 1:
                //当前玩家膜拜
                RequestFactory.SendKingsFightRequest(8, 0, championId, 0);
                break;
            case 2:
                break;
            case 3:
                SceneManager.Instance.loadScene(60114);
                break;
            case 4:
                KingWarInfoViewScript kingWarView = SceneManager.Instance.loadScene<KingWarInfoViewScript>(60111);
                if (kingWarView)
                {
                    kingWarView.ResType = 3;
                }
                break;
            case 5:
            case 6:
                // Key 5 picks the champion and 6 the runner-up. Id 0 is ignored, and the player's
                // own user_id shows a tip instead of opening the view.
                int playerId = keyEvent == 5 ? championId : runnerUpId;
                if (playerId != 0)
                {
                    if (playerId != Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id)))
                    {
                        PlayerViewer playerView = SceneManager.Instance.loadScene<PlayerViewer>(60085);
                        playerView.UserID = playerId;
                    }
                    else
                    {
                        SceneManager.Instance.AddTips("不能查看自己");
                    }
                }
                break;
        }
    }
}
