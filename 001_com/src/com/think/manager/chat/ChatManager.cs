/*
 * Stores chat per channel, and friend chat per other player, with each list capped at 50 and the
 * oldest entry dropped. A friend list is read from PlayerPrefs on first use and written back by
 * AllFriendChatLogSave. AddChat stores a message, keeps it as the latest and passes it to every
 * updater whose chat type matches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;

namespace com.think.manager.chat
{
	/// <summary>聊天缓存: 按频道保存, 好友私聊(6)和好友申请(7)按玩家保存并可存盘</summary>
	public class ChatManager
	{
		/// <summary>
		/// Updater chat type meaning every channel.
		/// </summary>
		public const byte ALL = 127;
		public const byte FRIEND = 6;
		public const byte FRIEND_APPLY = 7;
		/// 喇叭: 以9发言, 在频道4收听
		public const byte TRUMPET = 4;
		public const byte TRUMPET_SEND = 9;
		/// <summary>
		/// Entries per list; adding the 51st pushes out the first.
		/// </summary>
		private const int MAX = 50;

		public static readonly ChatManager instance = new ChatManager();

		private readonly Dictionary<byte, List<ChatResponse>> channels = new Dictionary<byte, List<ChatResponse>>();
		private readonly Dictionary<int, List<ChatResponse>> friends = new Dictionary<int, List<ChatResponse>>();
		private readonly List<IChatUpdater> updaters = new List<IChatUpdater>();
		private ChatResponse last;

		private ChatManager() { }

		/// isUpdate: 注册时立即送出最近一条
		public void regist(IChatUpdater updater, bool isUpdate)
		{
			if (!updaters.Contains(updater)) updaters.Add(updater);
			// A new updater gets only the latest message from any channel, not the history.
			if (isUpdate && last != null) updater.UpdateChat(last);
		}

		public void unregist(IChatUpdater updater)
		{
			updaters.Remove(updater);
		}

		public List<ChatResponse> getItems(byte chatType)
		{
			List<ChatResponse> list;
			channels.TryGetValue(chatType, out list);
			// Returns null for a channel on which nothing has arrived yet.
			return list;
		}

		/// 与该玩家的私聊记录(先读存盘)
		public List<ChatResponse> getItemByUserId(int user_id)
		{
			List<ChatResponse> list;
			if (!friends.TryGetValue(user_id, out list))
			{
				// The first access per user reads the saved log, empty or not, so saved and new
				// messages share one list.
				list = Load(user_id);
				friends.Add(user_id, list);
			}
			return list;
		}

		/// 所有好友私聊和申请, 按时间
		public List<ChatResponse> getFriendItems()
		{
			List<ChatResponse> all = new List<ChatResponse>();
			foreach (List<ChatResponse> l in friends.Values) all.AddRange(l);
			// Sorted by ascending ChatTime across all friends; the lists themselves keep arrival
			// order.
			all.Sort((a, b) => a.ChatTime.CompareTo(b.ChatTime));
			return all;
		}

		/// 收到一条聊天
		public void AddChat(ChatResponse response)
		{
			bool isFriend = response.ChatType == FRIEND || response.ChatType == FRIEND_APPLY;
			List<ChatResponse> list = isFriend ? getItemByUserId(response.User_id) : getItems(response.ChatType);
			// Only a channel list can be null here, since getItemByUserId always returns a list.
			if (list == null)
			{
				list = new List<ChatResponse>();
				channels.Add(response.ChatType, list);
			}
			list.Add(response);
			if (list.Count > MAX) list.RemoveAt(0);
			last = response;
			foreach (IChatUpdater u in updaters.ToArray())
			{
				byte t = u.getChatType();
				// Friend and apply messages reach every updater. A trumpet message on channel 4
				// reaches updaters set to 127, 4 or 9.
				if (t == ALL || t == response.ChatType || isFriend || (t == TRUMPET_SEND && response.ChatType == TRUMPET)) u.UpdateChat(response);
			}
		}

		/// 私聊记录存盘
		public void AllFriendChatLogSave()
		{
			foreach (KeyValuePair<int, List<ChatResponse>> pair in friends)
			{
				StringBuilder sb = new StringBuilder();
				foreach (ChatResponse r in pair.Value)
				{
					// Tabs and newlines in the content become spaces so Load can split the lines
					// and fields again. Only time, type and content are kept.
					sb.Append(r.ChatTime).Append('\t').Append(r.ChatType).Append('\t').Append(r.Content.Replace('\t', ' ').Replace('\n', ' ')).Append('\n');
				}
				PlayerPrefs.SetString(Key(pair.Key), sb.ToString());
			}
		}

		public void Clear()
		{
			channels.Clear();
			friends.Clear();
			last = null;
		}

		private List<ChatResponse> Load(int user_id)
		{
			List<ChatResponse> list = new List<ChatResponse>();
			// A missing key gives an empty string and so an empty list.
			foreach (string line in PlayerPrefs.GetString(Key(user_id), "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] f = line.Split('\t');
				ChatResponse r = new ChatResponse();
				r.ChatTime = long.Parse(f[0]);
				r.ChatType = byte.Parse(f[1]);
				r.Content = f[2];
				// The user id comes from the key, not from the stored line.
				r.User_id = user_id;
				list.Add(r);
			}
			return list;
		}

		private string Key(int user_id)
		{
			// The key includes the player's own user id, so logs of different accounts on one
			// device stay apart.
			return "chatlog_" + PlayerManager.instance.Player_UserId + "_" + user_id;
		}
	}
}
