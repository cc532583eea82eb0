/*
 * Caches packages by owner id, where 0 is the player's bag and other keys are generals, and
 * notifies updaters on each change. SetPackage replaces a whole package, UpdateGoods adds,
 * replaces or deletes one entry by InstanceID, and lookups by item id read only the player's bag.
 */
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.package
{
	/// <summary>背包和武将装备缓存</summary>
	public class PackageManager : AbstractManager
	{
		public static readonly PackageManager instance = new PackageManager();

		/// 背包格子总数
		public static int maxPackBoxNum = 48;

		/// 已解锁的背包格子数
		public static int PlayerBagUnLoackMaxNum = 8;

		private readonly Dictionary<int, PackageItem> packages = new Dictionary<int, PackageItem>();

		private PackageManager() { }

		/// 玩家背包, 未请求过为null
		public PackageItem piPack
		{
			get { return GetPackageItemByOwnerUserId(0); }
		}

		public PackageItem GetPackageItemByOwnerUserId(int general_id)
		{
			PackageItem pi;
			// Null when no package was stored for that id.
			packages.TryGetValue(general_id, out pi);
			return pi;
		}

		/// 背包中该物品的一格
		public BagResponse GetBagResponse(int itemId)
		{
			GoodsItem goods = piPack == null ? null : piPack.Bags.Find(g => g.Response.ItemId == itemId);
			return goods == null ? null : goods.Response;
		}

		/// 背包中该物品的总数
		public int GetItemDetailNumItemId(int itemId)
		{
			int num = 0;
			if (piPack != null)
			{
				foreach (GoodsItem g in piPack.Bags)
				{
					// Sums every stack of the item, e.g. stacks of 5 and 3 give 8; 0 when the bag
					// is missing.
					if (g.Response.ItemId == itemId) num += g.Response.Nums;
				}
			}
			return num;
		}

		/// 包裹的全部物品(背包owner为0, 武将为武将id)
		public void SetPackage(int owner, List<BagResponse> bags)
		{
			PackageItem pi = new PackageItem(owner);
			foreach (BagResponse b in bags) pi.Bags.Add(new GoodsItem(b));
			// Replaces any earlier package for that owner; updaters get UPDATE with the whole
			// package.
			packages[owner] = pi;
			Notify(pi, UpdateType.UPDATE);
		}

		/// 已解锁格子数变化
		public void SetUnLockNum(int num)
		{
			PlayerBagUnLoackMaxNum = num;
			// Creates an empty player bag when none exists so updaters always receive a package.
			PackageItem pi = piPack ?? new PackageItem(0);
			packages[0] = pi;
			Notify(pi, UpdateType.UPDATE);
		}

		/// 一件物品的新增、变化或删除(按GeneralID找包裹, 按InstanceID找物品)
		public void UpdateGoods(BagResponse bag, UpdateType type)
		{
			// GeneralID picks the package, so a general's equipment and bag items land in
			// different lists; an unknown owner gets an empty package first.
			PackageItem pi = GetPackageItemByOwnerUserId(bag.GeneralID);
			if (pi == null)
			{
				pi = new PackageItem(bag.GeneralID);
				packages[bag.GeneralID] = pi;
			}
			GoodsItem goods = pi.Bags.Find(g => g.Response.InstanceID == bag.InstanceID);
			if (type == UpdateType.DELETE)
			{
				// Deleting a missing entry does nothing and sends no notice.
				if (goods == null) return;
				pi.Bags.Remove(goods);
			}
			else if (goods == null)
			{
				goods = new GoodsItem(bag);
				pi.Bags.Add(goods);
				// The caller's type is replaced by ADD or UPDATE depending on whether the
				// InstanceID was already present.
				type = UpdateType.ADD;
			}
			else
			{
				goods.Response = bag;
				type = UpdateType.UPDATE;
			}
			Notify(goods, type);
		}

		public void Clear()
		{
			packages.Clear();
		}
	}
}
