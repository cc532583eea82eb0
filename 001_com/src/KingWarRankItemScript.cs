/*
 * Draws one match slot of the king war bracket and handles its clicks. The Response setter colours
 * the names, backgrounds and button from the match's finish, winner and bet flags, or shows a
 * placeholder when it is null. OnFight opens either the fight log or the bet view for that match.
 * OnSelectionPlayer opens another player's profile.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data.cache.player;
public class KingWarRankItemScript : MonoBehaviour
{
    public UILabel labelPlayerName;
    public UILabel labelTargetName;
    public UILabel labelButtonName;
    public UISprite spritePlayerIcon;
    public UISprite spriteTargetIcon;
    public UISprite[] spriteBackground;
    KingsFightTableResponse response;
    /// <summary>
    /// successColorS is the default background tint, and successColorL is the grey used for the
    /// losing name.
    /// </summary>
    Color successColorS = Color_.GetColor(0, 255, 223);
    Color successColorL = Color_.GetColor(158, 158, 158);
    public UIButtonEventScript buttonBet;
    public KingsFightTableResponse Response
    {
        set
        {
            response = value;
            if (response != null)
            {
                // An icon of 0 leaves the sprite unchanged, so a reused item keeps its previous
                // icon.
                if (spritePlayerIcon != null && response.User_icon != 0)
                {
                    spritePlayerIcon.spriteName = Convert.ToString(response.User_icon);
                }
                if (spriteTargetIcon != null && response.Target_user_icon != 0)
                {
                    spriteTargetIcon.spriteName = Convert.ToString(response.Target_user_icon);
                }
                labelPlayerName.text = response.User_name;
                labelTargetName.text = response.Target_name;
                // Backgrounds are only touched when exactly two sprites are assigned: index 0 for
                // the player and index 1 for the target.
                if (spriteBackground != null && spriteBackground.Length == 2)
                {
                    spriteBackground[0].color = spriteBackground[1].color = successColorS;
                }
                if (response.IsFinish)//已完成
                {
                    labelButtonName.text = "查看战斗";
                    // State 1 marks the player as the winner: green player name, grey target name,
                    // and a white target background. State 2 mirrors this. With any other state
                    // the backgrounds keep the default tint set above.
                    if (response.State == 1)
                    {
                        labelPlayerName.color = Color.green;
                        labelTargetName.color = successColorL;
                        if (spriteBackground != null && spriteBackground.Length == 2)
                        {
                            spriteBackground[0].color = successColorS;
                            spriteBackground[1].color = Color.white;
                        }
                    }
                    else if (response.State == 2)
                    {
                        labelPlayerName.color = successColorL;
                        labelTargetName.color = Color.green;
                        if (spriteBackground != null && spriteBackground.Length == 2)
                        {
                            spriteBackground[1].color = successColorS;
                            spriteBackground[0].color = Color.white;
                        }
                    }
                    // A finished match keeps its button enabled so the fight can be viewed.
                    buttonBet.setState(true);
                }
                else//未完成
                {
                    labelTargetName.color = labelPlayerName.color = Color.green;
                    // The button is enabled only when IsBet is 1; with IsBet 2 the button shows
                    // the already-bet text and stays disabled.
                    buttonBet.setState( response.IsBet == 1 );
                    if (response.IsBet == 2)
                    {
                        labelButtonName.text = "已下注";
                    }
                    else
                    {
                        labelButtonName.text = "下注";
                    }
                    if (spriteBackground != null && spriteBackground.Length == 2)
                    {
                        spriteBackground[0].color = spriteBackground[1].color = successColorS;
                    }
                }
            }
            else
            {
                if (spriteBackground != null && spriteBackground.Length == 2)
                {
                    spriteBackground[0].color = spriteBackground[1].color = successColorS;
                }
                buttonBet.setState( false);
                // With no match yet, the button is disabled and both the player name and the
                // button text show dots. The player name also takes the button label's colour.
                labelPlayerName.text = labelButtonName.text =  "......";
                labelPlayerName.color = labelButtonName.color;
            }
        }
    }
    /// <summary>
    /// A finished match opens the fight log scene, whose Against_id setter requests the log. An
    /// open match with IsBet 1 opens the bet view and requests its data with the match id and the
    /// player id.
    /// </summary>
    void OnFight()
    {
        if (response != null)
        {
            if (response.IsFinish)
            {
                KingWarFightLogViewScript script = SceneManager.Instance.loadScene<KingWarFightLogViewScript>(60116);
                //斗技场对战日志
                script.Against_id = response.Against_id;
            }
            //判断是否下注
            else if (response.IsBet == 1 && !response.IsFinish)
            {
                KingWarBetViewScript script = SceneManager.Instance.loadScene<KingWarBetViewScript>(60112);
                script.SendKingsFightRequest(response.Against_id, response.User_id);
            }
        }
    }
    /// <summary>
    /// keyEvent 1 selects the player side and any other value selects the target. Nothing opens
    /// when the selected id equals the local user's id from PlayerManager.
    /// </summary>
    void OnSelectionPlayer(int keyEvent)
    {
        if (response != null)
        {
            int user_id = keyEvent == 1 ? response.User_id : response.Target_user_id;
            if (user_id != Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id)))//不是本人
            {
                PlayerViewer script = SceneManager.Instance.loadScene<PlayerViewer>(60085);
                script.UserID = user_id;
            }
        }
    }
}
