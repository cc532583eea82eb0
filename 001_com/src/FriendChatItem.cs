/*
 * One message row in the friend chat panel; friend-apply messages show answer buttons. Answering
 * sends friend request 9 or 10, hides the buttons, and marks both this message and its stored copy
 * in ChatManager as ordinary friend messages so the buttons don't come back.
 */
using UnityEngine;
using com.think.manager.chat;
using com.think.messages;

public class FriendChatItem : MonoBehaviour
{
    public UILabel labelChat;
    public UILabel labelChatTime;
    public GameObject objButtons;

    private ChatResponse response;
    public ChatResponse Response
    {
        set
        {
            response = value;
            labelChat.text = response.Content;
            labelChatTime.text = Utils.GetDataByLong(response.ChatTime);
            if (response.ChatType == ChatManager.FRIEND_APPLY)
            {
                Utils.SetActive(objButtons, true);
            }
        }
    }

    /// <summary>
    /// Key 1 sends request 9 and key 2 sends request 10; any other key sends nothing but still
    /// hides the buttons and changes the type.
    /// </summary>
    void OnOperation(int keyEvent)
    {
        if (keyEvent == 1)
        {
            RequestFactory.SendFriendsRequest(9, response.User_id, null,null);
        }
        else if (keyEvent == 2)
        {
            RequestFactory.SendFriendsRequest(10, response.User_id, null,null);
        }

        Utils.SetActive(objButtons, false);
        response.ChatType = ChatManager.FRIEND;
        // The stored copy is found among the sender's messages by equal ChatTime; only the first
        // match is changed.
        System.Collections.Generic.List<ChatResponse> lists = ChatManager.instance.getItemByUserId(response.User_id);
        foreach (ChatResponse cr in lists)
        {
            if (cr.ChatTime == response.ChatTime)
            {
                cr.ChatType = ChatManager.FRIEND;
                break;
            }
        }
    }
}
