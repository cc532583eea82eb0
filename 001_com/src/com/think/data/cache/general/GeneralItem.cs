/*
 * Wraps a general's server data so the cache can hand it to updaters as a GENERAL item.
 */
using com.think.messages;

namespace com.think.data.cache.general
{
	/// <summary>缓存中的一名武将</summary>
	public class GeneralItem : IUpdateItem
	{
		public GeneralItem(GeneralResponse response)
		{
			Response = response;
		}

		public GeneralResponse Response { get; set; }

		public UpdateItemType GetUpdateItemType()
		{
			return UpdateItemType.GENERAL;
		}
	}
}
