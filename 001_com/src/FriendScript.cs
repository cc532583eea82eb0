/*
 * Registers with FriendManager on Start and unregisters on destroy, receiving both full lists and
 * single add or delete updates. It keeps one FriendItem per user id in items under the grid. On
 * Start it also replays ChatManager's stored friend chats into the table, choosing the row prefab
 * by whether the sender is the current player. Selecting a row copies its response into FResponse,
 * which shows that name.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.data.cache.friend;
using com.think.data.cache.player;
using com.think.manager.chat;
using com.think.messages;

/// <summary>聊天的好友页: 关注的玩家(FriendItem), 好友私聊和申请(FriendChatItem), 加好友和黑名单的入口</summary>
public class FriendScript : MonoBehaviour, IFriendUpdater
{
	public UILabel labelName;
	public UIGrid grid;
	public UITable table;

	private List<FriendItem> items = new List<FriendItem>();
	private FriendResponse response;

	public FriendResponse FResponse
	{
		get { return response; }
		set
		{
			response = value;
			labelName.text = response.UserName;
		}
	}

	void Start()
	{
		FriendManager.instance.regist(this, true);
		foreach (ChatResponse c in ChatManager.instance.getFriendItems()) AddChatItem(c);
	}

	void OnDestroy()
	{
		FriendManager.instance.unregist(this);
	}

	public void AddChatItem(ChatResponse response)
	{
		// The player's own messages and other players' messages use different prefab ids.
		int id = response.User_id == PlayerManager.instance.Player_UserId ? Param.CHAT_FRIEND_ITEM_C_ME : Param.CHAT_FRIEND_ITEM_C_FIREND;
		Utils.getInst(table.gameObject, PrefabComponentManager.instance.GetPrefabComponent(id)).GetComponent<FriendChatItem>().Response = response;
		table.Reposition();
	}

	void OnSelectionFriend(FriendItem fi)
	{
		FResponse = fi.Response;
	}

	void OnAddFriend()
	{
		SceneManager.Instance.loadScene(61011);
	}

	void OnBlackList()
	{
		SceneManager.Instance.loadScene(61012);
	}

	public byte getFriendType()
	{
		// Type 0 is the value this updater reports to FriendManager through IFriendUpdater.
		return 0;
	}

	public void UpdateFriendList(List<FriendResponse> lists)
	{
		// A full list replaces every current row: the old rows are destroyed immediately, then
		// each entry goes through UpdateFriend as an add.
		foreach (FriendItem fi in items) DestroyImmediate(fi.gameObject);
		items.Clear();
		foreach (FriendResponse f in lists) UpdateFriend(f, UpdateType.ADD);
	}

	public void UpdateFriend(FriendResponse f, UpdateType type)
	{
		// Rows are matched by user id, so adding an id that is already listed creates no second
		// row.
		FriendItem fi = items.Find(x => x.Response.User_id == f.User_id);
		// DEL removes a matching row, and any other type adds a row only when none exists. A DEL
		// for an unknown id, or an add for a known one, changes nothing except the layout pass.
		if (fi != null && type == UpdateType.DEL)
		{
			items.Remove(fi);
			DestroyImmediate(fi.gameObject);
		}
		else if (fi == null && type != UpdateType.DEL)
		{
			fi = Utils.getInst(grid.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.CHAT_FRIEND_ITEM)).GetComponent<FriendItem>();
			fi.Response = f;
			fi.MParnt = gameObject;
			items.Add(fi);
		}
		grid.Reposition();
	}
}
