/*
 * Receiver of friend-list changes; FriendManager routes a change only to receivers whose
 * getFriendType equals that list's type.
 */
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.friend
{
	/// <summary>好友列表变化的接收者, getFriendType: 0关注 1黑名单</summary>
	public interface IFriendUpdater
	{
		void UpdateFriend(FriendResponse response, UpdateType type);

		void UpdateFriendList(List<FriendResponse> lists);

		byte getFriendType();
	}
}
