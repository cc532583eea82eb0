/*
 * Wraps one SkipHintResponse; ActiviteManager finds, replaces and removes items by its Id.
 */
using com.think.messages;

namespace com.think.manager.activite_Server
{
	/// <summary>一个活动提示(主界面可跳转的活动)</summary>
	public class SkipHintItem
	{
		public SkipHintItem(SkipHintResponse response)
		{
			Response = response;
		}

		public SkipHintResponse Response { get; set; }
	}
}
