/*
 * Groups the goods held by one owner id and converts implicitly to a PacketInfoResponse.
 */
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.package
{
	/// <summary>一个包裹: OwnerUserID为0是玩家背包, 否则是该武将身上的装备</summary>
	public class PackageItem : IUpdateItem
	{
		public PackageItem(int ownerUserID)
		{
			OwnerUserID = ownerUserID;
			Bags = new List<GoodsItem>();
		}

		public int OwnerUserID { get; set; }

		public List<GoodsItem> Bags { get; set; }

		public UpdateItemType GetUpdateItemType()
		{
			return UpdateItemType.PACKAGE;
		}

		public static implicit operator PacketInfoResponse(PackageItem pi)
		{
			// A null package converts to null, not to an empty response.
			if (pi == null) return null;
			PacketInfoResponse response = new PacketInfoResponse();
			// Puts the same BagResponse objects into a new list.
			response.Bags = pi.Bags.ConvertAll(g => g.Response);
			return response;
		}
	}
}
