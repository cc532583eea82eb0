/*
 * Wraps one bag entry's server data so PackageManager can notify updaters about it as a GOODS
 * item.
 */
using com.think.messages;

namespace com.think.data.cache.package
{
	/// <summary>背包或武将身上的一件物品</summary>
	public class GoodsItem : IUpdateItem
	{
		public GoodsItem(BagResponse response)
		{
			Response = response;
		}

		public BagResponse Response { get; set; }

		public UpdateItemType GetUpdateItemType()
		{
			return UpdateItemType.GOODS;
		}
	}
}
