/*
 * Context menu for one chat message. Setting Response hides the view-player option when the sender
 * has id 0 or is the local player, and hides the link row when LinkType is 0. OnFunction carries
 * out the chosen action and always closes the menu.
 */
using UnityEngine;
using System;
using com.think.data.cache.player;
using com.think.manager.guide;
using com.think.messages;

public class ChatMenuView : SceneViewer
{
    public Transform offset;
    public UILabel labelLink;
    public UILabel labelCheckPlayer;

    private ChatResponse response;
    public ChatResponse Response
    {
        set
        {
            response = value;
            Init();
        }
    }

    private void Init()
    {
        // Convert turns a missing property into 0, which then matches a sender id of 0.
        int userId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
        if (response.User_id == 0 || response.User_id == userId)
        {
            Utils.SetActive(labelCheckPlayer.gameObject, false);
        }

        if(labelLink!=null) 
        {
            if(response.LinkType == 0)
            {
                Utils.SetActive(labelLink.transform.parent.gameObject, false);
            }
            else
            {
                labelLink.text = response.LinkText;
            }
        }
    }

    /// <summary>
    /// Key 1 sends friend request type 1 for the sender, 5 opens player view 60085 for that user, 4
    /// goes to processLink; 2, 3 and other keys only close the menu.
    /// </summary>
    void OnFunction(int keyEvent)
    {
        switch(keyEvent)
        {
            case 2:
                break;
            case 1:
                RequestFactory.SendFriendsRequest(1, response.User_id, null, null);
                break;
            case 3:
                break;
            case 5:
                PlayerViewer pViewer = global::SceneManager.Instance.loadScene<PlayerViewer>(60085);
                pViewer.UserID = response.User_id;
                break;
            case 4:
                processLink();
                break;
        }

        OnBack();
    }

    private void processLink()
    {
        if(response.LinkType == 0)
        {
            return;
        }

        switch(response.LinkType)
        {
            case 1:
                break;
            case 2:
                break;
        }
    }
}
