// Plain stand-in for the game's server: the bag and the generals' equipment, the shop, enhancement, knowledge,
// ordnance patrol and exchange, the treasury.
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.protocol;

namespace GameServer
{
	public class ShopGoods
	{
		public int Tab;
		public bool Gold;
		public ItemDetailResponse Item;
	}

	public partial class Player
	{
		public int BagOpen = 8;
		public List<KnowledgeResponse> Knowledge = new List<KnowledgeResponse>();
	}

	public partial class State
	{
		public List<ShopGoods> Shop = new List<ShopGoods>();
	}

	public partial class Server
	{
		const int BagCells = 48;

		// on entering: the bag, each general's equipment, the open cells
		private void EnterItems(Session s, Player p)
		{
			Send(s, new PacketInfoResponse { Bags = Owned(p, 0) });
			foreach (GeneralResponse g in p.Generals) if (Owned(p, g.General_id).Count > 0) Send(s, new PacketInfoResponse { Bags = Owned(p, g.General_id) });
			Unlocked(s, p);
		}

		private void Unlocked(Session s, Player p)
		{
			Send(s, new BagResponse { Index = (short)(p.BagOpen - 1) }, ProtocolManager.RESP_BAG_UNLOCK);
		}

		private List<BagResponse> Owned(Player p, int general)
		{
			return p.Bag.FindAll(b => b.GeneralID == general);
		}

		private int FreeIndex(Player p)
		{
			for (int i = 0; i < p.BagOpen; i++) if (!p.Bag.Exists(b => b.GeneralID == 0 && b.Index == i)) return i;
			return -1;
		}

		// a stack changed (Nums 0: gone) in the bag or on a general
		private void SendItem(Session s, BagResponse b)
		{
			Send(s, b);
		}

		private void Remove(Session s, BagResponse b)
		{
			s.Player.Bag.Remove(b);
			Send(s, new BagResponse { InstanceID = b.InstanceID, ItemId = b.ItemId, Type = b.Type, Index = b.Index, GeneralID = b.GeneralID, Nums = 0, ItemDetail = b.ItemDetail });
		}

		private BagResponse Add(Session s, ItemDetailResponse d, int num)
		{
			Player p = s.Player;
			BagResponse b = d.Type == 1 ? null : p.Bag.Find(x => x.GeneralID == 0 && x.ItemId == d.ItemId);
			if (b == null)
			{
				int i = FreeIndex(p);
				if (i < 0) return null;
				int id = 1;
				foreach (BagResponse x in p.Bag) id = Math.Max(id, x.InstanceID + 1);
				ItemDetailResponse copy = Copy(d);
				copy.InstanceID = id;
				b = new BagResponse { InstanceID = id, ItemId = d.ItemId, Type = d.Type, Index = (short)i, ItemDetail = copy };
				p.Bag.Add(b);
			}
			b.Nums += num;
			SendItem(s, b);
			return b;
		}

		static ItemDetailResponse Copy(ItemDetailResponse d)
		{
			return System.Text.Json.JsonSerializer.Deserialize<ItemDetailResponse>(System.Text.Json.JsonSerializer.Serialize(d));
		}

		// a general's attributes with an equipment put on (+1) or taken off (-1): 1 武力, 2 智力, 3 统帅, 4 生命
		private void Equip(Session s, int general, BagResponse b, int sign)
		{
			GeneralResponse g = s.Player.Generals.Find(x => x.General_id == general);
			if (g == null || b.ItemDetail.AttributeMap == null) return;
			foreach (KeyValuePair<byte, int> kv in b.ItemDetail.AttributeMap)
			{
				int v = sign * kv.Value;
				if (kv.Key == 1) g.BaseProp.Power += v;
				else if (kv.Key == 2) g.BaseProp.Skill += v;
				else if (kv.Key == 3) g.BaseProp.Magic += v;
				else if (kv.Key == 4) g.AdvProp.MaxHp += v;
			}
			Send(s, g);
		}

		private bool Spend(Session s, string prop, long cost, string tip)
		{
			Player p = s.Player;
			long have;
			p.Props.TryGetValue(prop, out have);
			if (have < cost) { Hint(s, tip); return false; }
			p.Props[prop] = have - cost;
			SendProps(s, prop);
			return true;
		}

		private void Gain(Session s, string prop, long n)
		{
			long have;
			s.Player.Props.TryGetValue(prop, out have);
			s.Player.Props[prop] = have + n;
			SendProps(s, prop);
		}

		private void Handle(Session s, PackageOperationRequest r)
		{
			Player p = s.Player;
			if (p == null) return;
			BagResponse b = p.Bag.Find(x => x.InstanceID == r.InstanceID && (x.GeneralID == 0 || x.GeneralID == r.General_id));
			switch (r.Type)
			{
				case 0:
				case 1:
					List<BagResponse> l = Owned(p, r.Type == 1 ? 0 : r.General_id);
					if (r.Type == 1 || l.Count > 0) Send(s, new PacketInfoResponse { Bags = l });
					return;
				case 2: // take off
					if (b == null || b.GeneralID == 0) return;
					int free = FreeIndex(p);
					if (free < 0) { Hint(s, "背包已满"); return; }
					Remove(s, b);
					Equip(s, b.GeneralID, b, -1);
					b.GeneralID = 0; b.Index = (short)free;
					p.Bag.Add(b);
					SendItem(s, b);
					return;
				case 4: // put on
					if (b == null || b.GeneralID != 0 || b.Type != 1) return;
					short slot = (short)Math.Max(0, b.ItemDetail.SingleGoodsType - 1), from = b.Index;
					BagResponse old = p.Bag.Find(x => x.GeneralID == r.General_id && x.Index == slot);
					Remove(s, b);
					if (old != null)
					{
						Remove(s, old);
						Equip(s, r.General_id, old, -1);
						old.GeneralID = 0; old.Index = from;
						p.Bag.Add(old);
						SendItem(s, old);
					}
					b.GeneralID = r.General_id; b.Index = slot;
					p.Bag.Add(b);
					SendItem(s, b);
					Equip(s, r.General_id, b, 1);
					return;
				case 6: // use
					if (b == null || !b.ItemDetail.IsCanUse) { Hint(s, "该物品不能使用"); return; }
					int n = Math.Min(Math.Max(r.Num, 1), b.Nums);
					b.Nums -= n;
					if (b.Nums > 0) SendItem(s, b); else Remove(s, b);
					Gain(s, "forces", 10 * n);
					return;
				case 7: // sell
					if (b == null || b.GeneralID != 0 || !b.ItemDetail.IsCanSellNpc) { Hint(s, "该物品不能出售"); return; }
					Remove(s, b);
					Gain(s, "money", (long)b.ItemDetail.Price * b.Nums);
					return;
				case 8: // sort
					List<BagResponse> bag = Owned(p, 0);
					bag.Sort((x, y) => x.Type != y.Type ? x.Type - y.Type : x.ItemId - y.ItemId);
					for (int i = 0; i < bag.Count; i++) bag[i].Index = (short)i;
					Send(s, new PacketInfoResponse { Bags = bag });
					return;
				case 9: // open cells up to Index
					if (r.Index < p.BagOpen || r.Index >= BagCells) return;
					if (!Spend(s, "gold", 10 * (r.Index + 1 - p.BagOpen), "元宝不足")) return;
					p.BagOpen = r.Index + 1;
					Unlocked(s, p);
					return;
			}
		}

		// shop: type 0 the goods of a tab (InstanceID), 1 buy Num of the goods InstanceID
		private void Handle(Session s, StoreRequest r)
		{
			if (r.Type == 0)
			{
				List<BagResponse> l = new List<BagResponse>();
				foreach (ShopGoods g in State.Shop) if (g.Tab == r.InstanceID) l.Add(new BagResponse { ItemId = g.Item.ItemId, Type = g.Item.Type, Index = (short)l.Count, Nums = 1, ItemDetail = g.Item });
				Send(s, new PacketInfoResponse { Bags = l }, ProtocolManager.RESP_SHOP_GOODS);
				return;
			}
			if (r.Type != 1) return;
			ShopGoods sg = State.Shop.Find(g => g.Item.ItemId == r.InstanceID);
			if (sg == null || r.Num < 1) return;
			if (FreeIndex(s.Player) < 0 && !s.Player.Bag.Exists(b => b.GeneralID == 0 && b.ItemId == sg.Item.ItemId && b.Type != 1)) { Hint(s, "背包已满"); return; }
			if (!Spend(s, sg.Gold ? "gold" : "money", (long)sg.Item.Price * r.Num, sg.Gold ? "元宝不足" : "铜钱不足")) return;
			if (sg.Item.Type == 1) for (int i = 0; i < r.Num; i++) Add(s, sg.Item, 1);
			else Add(s, sg.Item, r.Num);
			Hint(s, "购买成功");
		}
	}
}
