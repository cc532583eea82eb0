/// <summary>好友操作(FriendsRequest.Type)</summary>
public static class FriendTypes
{
	/// 加关注
	public const byte ADD = 3;
}
