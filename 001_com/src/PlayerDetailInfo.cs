/*
 * Fills a player's profile labels from a QueryPlayerDetailResponse and keeps the follow button in
 * step with the friend cache. Start registers with FriendManager and OnDestroy unregisters, so
 * that UpdateFriend can mark the player as followed when an ADD for this user arrives. The static
 * isHideGuanZhu hides the follow button for the next Response only and is then reset.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.friend;

public class PlayerDetailInfo : MonoBehaviour, IFriendUpdater
{
    public UILabel labelPlayerName;
    public UILabel labelPlayerOfficer;
    public UILabel labelPlayerLevel;
    public UILabel labelPlayerRank;
    public UILabel labelPlayerZhanLi;
    public UILabel labelPlayerFenSi;
    public UILabel labelPlayerVip;
    public UISprite spritePlayerIcon;
    public UIButtonEventScript buttonGuanzhu;
    public UILabel labelGuanZhu;
    /// <summary>
    /// Static flag shared by all instances; a caller sets it true before assigning Response to hide
    /// the button once.
    /// </summary>
    public static bool isHideGuanZhu = false;
    private bool isGuanZhu = false;

    private QueryPlayerDetailResponse response;
    public QueryPlayerDetailResponse Response
    {
        set
        {
            response = value;
            if (isHideGuanZhu)
            {
                buttonGuanzhu.gameObject.SetActive(false);
            }
            else
            {
                buttonGuanzhu.gameObject.SetActive(true);
            }
            this.labelPlayerName.text = response.Name;
            this.labelPlayerOfficer.text = response.Guanzhi;
            this.labelPlayerLevel.text = "Lv." + response.Level;
            this.labelPlayerRank.text = Convert.ToString(response.Ranking);
            this.labelPlayerZhanLi.text = Convert.ToString(response.Fighting);
            this.labelPlayerFenSi.text = Convert.ToString(response.Friend_size) ;
            // The VIP prefix is wrapped in a color markup tag closed by [-].
            this.labelPlayerVip.text = "[FFFF00]VIP.[-]" + Convert.ToString(response.VipLv);

            Utils.ChangeGeneralSpriteIcon(spritePlayerIcon, Convert.ToString(response.Icon));

            // The player counts as followed when their user id is already in the friend cache;
            // otherwise the button state and label are left unchanged.
            isGuanZhu = FriendManager.instance.GetFriendByUserId(response.User_id) != null;
            if (isGuanZhu == true)
            {
                buttonGuanzhu.setState(false);
                labelGuanZhu.text = "已关注";
            }
            // Reset after each use, so the next Response shows the button unless the flag is set
            // again.
            isHideGuanZhu = false;
        }
    }
	
	void Start ()
    {
        FriendManager.instance.regist(this);
	}

    void OnDestroy()
    {
        FriendManager.instance.unregist(this);
    }

    /// <summary>
    /// Sends an add request only when the player is not yet followed; the label changes later, in
    /// UpdateFriend.
    /// </summary>
    void Arrangement()
    {
        if (isGuanZhu == false)
        {
            RequestFactory.SendFriendsRequest((byte)FriendTypes.ADD, response.User_id, response.Name, "");
        }
    }

    /// <summary>
    /// Returns type 0 to the friend manager.
    /// </summary>
    public byte getFriendType()
    {
        return 0;
    }

    public void UpdateFriend(FriendResponse friendResponse, UpdateType type)
    {
        // Only ADD updates for the shown user change the button; all other updates are ignored.
        if ((type == UpdateType.ADD) && (friendResponse.User_id == response.User_id))
        {
            isGuanZhu = true;
            buttonGuanzhu.setState(false);
            labelGuanZhu.text = "已关注";
        }
    }

    public void UpdateFriendList(List<FriendResponse> lists)
    {

    }
}
