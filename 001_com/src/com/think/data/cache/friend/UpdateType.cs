/*
 * Kinds of friend-list change; REMOVE is another name for DEL.
 */
namespace com.think.data.cache.friend
{
	/// <summary>好友列表的变化方式</summary>
	public enum UpdateType
	{
		ADD,
		UPDATE,
		DEL,
		REMOVE = DEL
	}
}
