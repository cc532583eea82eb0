/*
 * Caches friend lists keyed by a type byte and notifies only the updaters registered for that
 * type. UpdateFriend decides between add, update and delete by user id and hands the resolved
 * change kind to updaters.
 */
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.friend
{
	/// <summary>好友缓存, 按类型(0关注 1黑名单)保存</summary>
	public class FriendManager
	{
		public static readonly FriendManager instance = new FriendManager();

		private readonly Dictionary<byte, List<FriendResponse>> friends = new Dictionary<byte, List<FriendResponse>>();
		private readonly List<IFriendUpdater> updaters = new List<IFriendUpdater>();

		private FriendManager() { }

		/// isUpdate: 注册时立即送出该类型的列表
		public void regist(IFriendUpdater updater, bool isUpdate = false)
		{
			// Duplicate registrations are ignored.
			if (!updaters.Contains(updater)) updaters.Add(updater);
			List<FriendResponse> list;
			// Nothing is sent if no list of that type exists yet.
			if (isUpdate && friends.TryGetValue(updater.getFriendType(), out list)) updater.UpdateFriendList(list);
		}

		public void unregist(IFriendUpdater updater)
		{
			updaters.Remove(updater);
		}

		/// 关注的玩家
		public FriendResponse GetFriendByUserId(int user_id)
		{
			List<FriendResponse> list;
			// Searches only the type 0 list; null if that list is missing or has no match.
			return friends.TryGetValue(0, out list) ? list.Find(f => f.User_id == user_id) : null;
		}

		/// 新增、变化或删除一个玩家
		public void UpdateFriend(byte type, FriendResponse friend, UpdateType updateType)
		{
			List<FriendResponse> list;
			if (!friends.TryGetValue(type, out list))
			{
				list = new List<FriendResponse>();
				friends.Add(type, list);
			}
			// Matching is by User_id, so a second entry for the same user replaces the first.
			int index = list.FindIndex(f => f.User_id == friend.User_id);
			if (updateType == UpdateType.DEL)
			{
				// Deleting an unknown user changes nothing and notifies no one.
				if (index < 0) return;
				list.RemoveAt(index);
			}
			else if (index < 0)
			{
				list.Add(friend);
				// The caller's ADD or UPDATE is overridden by whether the user was already
				// present.
				updateType = UpdateType.ADD;
			}
			else
			{
				list[index] = friend;
				updateType = UpdateType.UPDATE;
			}
			// A copy lets an updater unregister while being notified.
			foreach (IFriendUpdater u in updaters.ToArray())
			{
				if (u.getFriendType() == type) u.UpdateFriend(friend, updateType);
			}
		}

		public void Clear()
		{
			// Registered updaters are kept.
			friends.Clear();
		}
	}
}
