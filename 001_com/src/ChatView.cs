/*
 * Chat window with tabbed channels. It registers with ChatManager on start and unregisters on
 * destroy, and new messages arrive through UpdateChat. Tab 2 swaps the channel table for a friend
 * chat panel, created once from a prefab; other tabs clear the table and refill it from
 * ChatManager's items for channel index+1. Messages of type 6 or 7, and any message while tab 2 is
 * open, go to the friend panel.
 */
using UnityEngine;
using com.think.manager.chat;
using com.think.messages;
using com.think.data.prefab;

public class ChatView : SceneViewer, IChatUpdater
{
    public GameObject mBtnAccept;
    public GameObject prefabChatItem;
    public GameObject prefabChatItemFriend;
    public UITable table;
    public UIInput input;
    public FriendScript FriendChat { get; set; }
    private int navipaneIndex;
    private int itemSum = 0;
    public GameObject mParntOtherChat;
    public GameObject mParntFriendChat;
    protected override void _OnStart()
    {
        base._OnStart();
        ChatManager.instance.regist(this, false);
    }

    protected override void _OnDestroy()
    {
        ChatManager.instance.unregist(this);
        base._OnDestroy();
    }

    protected override void OnSwitch(int index)
    {
        navipaneIndex = index;
        // Tab 1 shows the accept button with sprite 10100 and its collider off; tab 0 restores
        // sprite 10090 and enables it; other tabs leave it as it is.
        if (index == 1)
        {
            UISprite spri = mBtnAccept.GetComponentInChildren<UISprite>();
            if (spri != null)
                spri.spriteName = "10100";
            mBtnAccept.collider.enabled = false;
        }
        else if (index == 0)
        {
            UISprite spri = mBtnAccept.GetComponentInChildren<UISprite>();
            if (spri != null)
                spri.spriteName = "10090";
            mBtnAccept.collider.enabled = true;
        }
        if (index == 2)
        {
            // The friend panel is instantiated under the parent of the channel area on first use
            // and only re-shown afterwards.
            if (FriendChat == null)
            {
                FriendChat = Utils.getInst(mParntOtherChat.gameObject.transform.parent.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.CHAT_FRIEND_VIEW))
                    .GetComponent<FriendScript>();
            }
            else
                Utils.SetActive(FriendChat.gameObject, true);
            Utils.SetActive(mParntOtherChat, false);
            
        }
        else
        {
            if (FriendChat != null)
                Utils.SetActive(FriendChat.gameObject, false);
            
            Utils.SetActive(mParntOtherChat, true);
            clear();

            System.Collections.Generic.List<ChatResponse> items = ChatManager.instance.getItems((byte)(index + 1));
            if (items != null && items.Count > 0)
            {
                foreach (ChatResponse item in items)
                {
                    addChatItem(item);
                }
            }

            table.Reposition();
        }
    }

    /// <summary>
    /// Passed on only while tab 2 is showing and the panel exists; otherwise the value is dropped.
    /// </summary>
    public FriendResponse FriendResponse
    {
        set 
        {
            if(navipaneIndex == 2 && FriendChat!=null)
            {
                FriendChat.FResponse = value;
            }
        }
    }

    /// <summary>
    /// Name suffix counting down per added row, e.g. ChatItem9999 then ChatItem9998; clear resets
    /// it to 9999.
    /// </summary>
    private int countIndex = 9999;

    void  OnFace()
    {
        ChatFaceView cfiv = this.SceneManager.loadScene<ChatFaceView>(60057);
        if(cfiv)
        {
            cfiv.Input = input;
        }
    }

    /// <summary>
    /// Players below level 15 get a tip and nothing is sent. Empty input is ignored; otherwise the
    /// box is cleared and the text sent as chat type 9 on tab 3, or with getChatType on other tabs.
    /// </summary>
    void OnSubmit()
    {
        int playerLevel = System.Convert.ToInt32(com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.playerLevel));
        if(playerLevel<15) 
        {
            global::SceneManager.Instance.AddTips("君主等级达到15级以后才能发言");
            return;
        }

        string content = input.text;
        if(!string.IsNullOrEmpty(content)) 
        {
            input.text = string.Empty;
            if (this.navipaneIndex == 3)
            {
                RequestFactory.sendChatRequest(9, string.Empty, content);
                return;
            }

            RequestFactory.sendChatRequest(getChatType(), string.Empty, content);
        }
    }

    /// <summary>
    /// Children are collected into a list first, because DestroyImmediate removes each from the
    /// transform at once and would shift the indices of a direct loop.
    /// </summary>
    private void clear()
    {
        itemSum = 0;
        countIndex = 9999;
        int childCount = table.transform.childCount;
        if(childCount>0)
        {
            System.Collections.Generic.List<Transform> list = new System.Collections.Generic.List<Transform>();
            for(int i=0;i<childCount;++i)
            {
                list.Add(table.transform.GetChild(i));
            }

            while(list.Count>0)
            {
                Object.DestroyImmediate(list[0].gameObject);
                list.RemoveAt(0);
            }

            list.Clear();
            list = null;
        }
    }

    private void addChatItem(ChatResponse response)
    {
        if (navipaneIndex != 2 && response.ChatType != 6 && response.ChatType != 7)
        {
            GameObject inst = Utils.getInst(table.gameObject, prefabChatItem);
            
            ChatItemView chatItem = inst.GetComponent<ChatItemView>();
            chatItem.Viewer = this;
            // itemSum counts rows added since the last clear, so the second row (itemSum 1) is odd
            // and shading alternates.
            chatItem.IsOdd = itemSum % 2 == 1;
            chatItem.Response = response;
            chatItem.gameObject.name = "ChatItem"+ countIndex--;
            itemSum++;
        }
        else if(FriendChat != null)
        {
            FriendChat.AddChatItem(response);
        }
    }
    /// <summary>
    /// Tab to chat type: 0 gives 1, 1 gives 2, 2 gives 6, 3 gives 9.
    /// </summary>
    public byte getChatType()
    {
        if (this.navipaneIndex == 3)
            return 9;

        return (byte)(navipaneIndex == 2 ? 6 : navipaneIndex + 1);
    }

    /// <summary>
    /// Called for each incoming message; the table is repositioned after every one.
    /// </summary>
    public void UpdateChat(ChatResponse response)
    {
        addChatItem(response);
        table.Reposition();
    }
}
