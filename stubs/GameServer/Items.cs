// Plain stand-in for the game's server: the bag and the generals' equipment, the shop, enhancement, synthesis, knowledge,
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

	public class Recipe
	{
		public int ItemId;
		public ItemDetailResponse Into;
		public MaterialListResponse Material;
	}

	public partial class Player
	{
		public int BagOpen = 8;
		public List<KnowledgeResponse> Knowledge = new List<KnowledgeResponse>();
		// ordnance: the bag (at most 16), the merchants met (index 0..4), fragments for exchange
		public List<OrdnanceBagResponse> Ordnance = new List<OrdnanceBagResponse>();
		public Dictionary<byte, OrdnanceBusinessmanResponse> Merchants = new Dictionary<byte, OrdnanceBusinessmanResponse>();
		public List<TreasuryResourceResponse> Treasury = new List<TreasuryResourceResponse>();
		public List<string> TreasuryLog = new List<string>();
	}

	public partial class State
	{
		public List<ShopGoods> Shop = new List<ShopGoods>();
		// what a merchant's patrol finds, by merchant (index 0..4)
		public List<OrdnanceBusinessmanResponse> Merchants = new List<OrdnanceBusinessmanResponse>();
		public List<OrdnanceDetailResponse> Finds = new List<OrdnanceDetailResponse>();
		// the cards the exchange offers, Price in fragments
		public List<OrdnanceDetailResponse> Exchanges = new List<OrdnanceDetailResponse>();
		public List<Recipe> Recipes = new List<Recipe>();
	}

	public partial class Server
	{
		const int BagCells = 48;

		// on entering: the bag, each general's equipment, the open cells
		private void EnterItems(Session s, Player p)
		{
			Send(s, new PacketInfoResponse { Bags = Owned(p, 0) });
			foreach (GeneralResponse g in p.Generals) if (Owned(p, g.General_id).Count > 0) Send(s, new PacketInfoResponse { GeneralID = g.General_id, Bags = Owned(p, g.General_id) });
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
					int owner = r.Type == 1 ? 0 : r.General_id;
					Send(s, new PacketInfoResponse { GeneralID = owner, Bags = Owned(p, owner) });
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
				case 10: // auto-buy for a general's empty cell: a goods of tab 0, worn at once
					ShopGoods sg = State.Shop.Find(g => g.Tab == 0 && g.Item.ItemId == r.InstanceID);
					if (sg == null) return;
					if (FreeIndex(p) < 0) { Hint(s, "背包已满"); return; }
					if (!Spend(s, sg.Gold ? "gold" : "money", sg.Item.Price, sg.Gold ? "元宝不足" : "铜钱不足")) return;
					b = Add(s, sg.Item, 1);
					goto case 4;
				case 4: // put on (refused: the item as it stands, back in its cell)
					if (b == null || b.GeneralID != 0 || b.Type != 1) { if (b != null) SendItem(s, b); return; }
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
					if (b != null && r.General_id > 0 && UseBook(s, b, r.General_id)) return;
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

		// shop: type 0 the goods of a tab (InstanceID; tab 0: auto-buy), 1 buy Num of the goods InstanceID, 2 secret books
		private void Handle(Session s, StoreRequest r)
		{
			if (r.Type == 0)
			{
				List<BagResponse> l = new List<BagResponse>();
				foreach (ShopGoods g in State.Shop) if (g.Tab == r.InstanceID) l.Add(new BagResponse { ItemId = g.Item.ItemId, Type = g.Item.Type, Index = (short)l.Count, Nums = 1, ItemDetail = g.Item });
				Send(s, new PacketInfoResponse { Bags = l }, ProtocolManager.RESP_SHOP_GOODS);
				return;
			}
			if (r.Type == 2) { BuyBook(s, r); return; }
			if (r.Type != 1) return;
			ShopGoods sg = State.Shop.Find(g => g.Item.ItemId == r.InstanceID);
			if (sg == null || r.Num < 1) return;
			// the cells the goods take: equipment one each, others one unless they stack onto the bag's own
			int need = sg.Item.Type == 1 ? r.Num : s.Player.Bag.Exists(b => b.GeneralID == 0 && b.ItemId == sg.Item.ItemId) ? 0 : 1;
			if (need > s.Player.BagOpen - Owned(s.Player, 0).Count) { Hint(s, "背包已满"); return; }
			if (!Spend(s, sg.Gold ? "gold" : "money", (long)sg.Item.Price * r.Num, sg.Gold ? "元宝不足" : "铜钱不足")) return;
			if (sg.Item.Type == 1) for (int i = 0; i < r.Num; i++) Add(s, sg.Item, 1);
			else Add(s, sg.Item, r.Num);
			Hint(s, "购买成功");
		}

		private void Handle(Session s, PlayerKnowledgeRequest r)
		{
			Send(s, new PlayerKnowledgeResponse { PlayerKnowledge = s.Player.Knowledge });
		}

		// a knowledge rises one level for exploit, up to the level of the building of type 5
		private void Handle(Session s, PlayerKnowledgeUpgradeRequest r)
		{
			Player p = s.Player;
			KnowledgeResponse k = p.Knowledge.Find(x => x.Id == r.Id);
			ConstructResponse c = p.Cities.Find(x => x.ConstructType == 5);
			if (k == null) return;
			if (c == null || k.Lvl >= c.Level) { Hint(s, "科技等级不能超过将军府等级"); return; }
			if (!Spend(s, "exploit", k.Consume, "军功不足")) return;
			k.Lvl++;
			k.Consume += 200;
			Send(s, new PlayerKnowledgeUpgradeResponse { Knowledge = k, Exploit_value = (int)p.Props["exploit"] });
		}
		// enhance once or five times (type 1): each costs the item's AttributeMap[16] in money and raises its
		// attributes by a tenth, up to the level of the building of type 7
		private void Handle(Session s, EquipmentIntensifyRequest r)
		{
			Player p = s.Player;
			BagResponse b = p.Bag.Find(x => x.InstanceID == r.InstanceID && x.Type == 1);
			ConstructResponse c = p.Cities.Find(x => x.ConstructType == 7);
			if (b == null) return;
			Dictionary<byte, int> m = b.ItemDetail.AttributeMap;
			int done = 0;
			if (b.GeneralID != 0) Equip(s, b.GeneralID, b, -1);
			for (int i = r.Type == 1 ? 5 : 1; i > 0; i--)
			{
				if (c == null || b.ItemDetail.IntensifyLevel >= c.Level) { Hint(s, "西市等级不足"); break; }
				if (p.Props["money"] < m[16]) { Hint(s, "铜钱不足"); break; }
				p.Props["money"] -= m[16];
				foreach (byte k in new List<byte>(m.Keys)) m[k] += Math.Max(1, m[k] / (k == 16 ? 2 : 10));
				b.ItemDetail.IntensifyLevel++;
				done++;
			}
			if (b.GeneralID != 0) Equip(s, b.GeneralID, b, 1);
			if (done == 0) return;
			SendProps(s, "money");
			Send(s, new EquipmentIntensifyResponse { BagResponse = b });
		}
		// synthesis: 0 an item with its materials, 1 make it into the recipe's item for one of each material
		private void Handle(Session s, EquipmentSynthesizeRequest r)
		{
			Player p = s.Player;
			BagResponse b = p.Bag.Find(x => x.InstanceID == r.InstanceID);
			if (b == null) return;
			Recipe c = State.Recipes.Find(x => x.ItemId == b.ItemId);
			if (r.Type == 1 && c != null)
			{
				List<BagResponse> m = c.Material.MaterialList.ConvertAll(x => p.Bag.Find(y => y.ItemId == x.MaterialId && y.GeneralID == 0));
				if (m.Contains(null)) { Hint(s, "材料不足"); return; }
				foreach (BagResponse x in m) { if (--x.Nums == 0) p.Bag.Remove(x); Send(s, x); }
				b.ItemId = c.Into.ItemId;
				b.ItemDetail = Copy(c.Into);
				b.ItemDetail.InstanceID = b.InstanceID;
				c = State.Recipes.Find(x => x.ItemId == b.ItemId);
			}
			b.ItemDetail.Material = c != null ? c.Material : new MaterialListResponse { MaterialList = new List<MaterialResponse>() };
			Send(s, b);
		}

		private void Handle(Session s, PlayerOrdnanceBagRequest r)
		{
			Send(s, new PlayerOrdnanceBagResponse { PlayerOrdnanceBag = s.Player.Ordnance, OrdnanceBusinessman = s.Player.Merchants });
		}

		// 3-5 patrol with merchant 1-3 for money (auto: until the bag is full), 1 sell or collect an ordnance,
		// 9 summon merchant Count, 7 the exchange list, 8 exchange fragments for card Site
		private void Handle(Session s, PlayerOrdnanceRequest r)
		{
			Player p = s.Player;
			if (r.Type == 7) { Send(s, new ListExchangeOrdnanceResponse { ListOrdnance = State.Exchanges.ConvertAll(x => new ExchangeOrdnanceResponse()) }); return; }
			if (r.Type == 8)
			{
				if (r.Site < 0 || r.Site >= State.Exchanges.Count) return;
				if (p.Ordnance.Count >= 16) { Hint(s, "空间已满"); return; }
				OrdnanceDetailResponse c = State.Exchanges[r.Site];
				if (!Spend(s, "ordnance_fragments", c.Price, "残卡不足")) return;
				int id = 1;
				foreach (OrdnanceBagResponse x in p.Ordnance) id = Math.Max(id, x.InstanceId + 1);
				p.Ordnance.Add(new OrdnanceBagResponse { InstanceId = id, OrdnanceDetail = c, OrdnanceBusinessman = p.Merchants });
				return;
			}
			if (r.Type == 1)
			{
				OrdnanceBagResponse o = p.Ordnance.Find(x => x.InstanceId == r.InstanceId);
				if (o == null) return;
				p.Ordnance.Remove(o);
				bool pick = !string.IsNullOrEmpty(o.OrdnanceDetail.Exclusive_general);
				if (!pick) Gain(s, "money", o.OrdnanceDetail.Price);
				Send(s, new ListDeletePlayerOrdnanceResponse { ListOrdnance = new List<DeletePlayerOrdnanceResponse> { new DeletePlayerOrdnanceResponse { InstanceId = o.InstanceId, IsPickup = pick } } });
				return;
			}
			if (r.Type == 9)
			{
				if (!Spend(s, "gold", 20, "元宝不足")) return;
				Meet(s, (byte)r.Count);
				return;
			}
			byte m = (byte)(r.Type - 2);
			if (r.Type < 3 || r.Type > 5 || !p.Merchants.ContainsKey(m)) return;
			List<OrdnanceBagResponse> found = new List<OrdnanceBagResponse>();
			do
			{
				if (p.Ordnance.Count >= 16) { Hint(s, "空间已满"); break; }
				if (!Spend(s, "money", 1000 * m, "铜钱不足")) break;
				int id = 1;
				foreach (OrdnanceBagResponse x in p.Ordnance) id = Math.Max(id, x.InstanceId + 1);
				OrdnanceBagResponse o = new OrdnanceBagResponse { InstanceId = id, OrdnanceDetail = State.Finds[(id + m) % State.Finds.Count], OrdnanceBusinessman = p.Merchants };
				p.Ordnance.Add(o);
				found.Add(o);
			} while (r.IsAuto && found.Count < 5);
			if (found.Count == 0) return;
			if (r.IsAuto) Send(s, new PlayerYiJianOrdnanceBagResponse { PlayerOrdnanceBag = found });
			else Send(s, found[0]);
			if (m < 3) Meet(s, (byte)(m + 1));
		}

		private void Meet(Session s, byte index)
		{
			OrdnanceBusinessmanResponse b = State.Merchants.Find(x => x.Index == index);
			if (b == null) return;
			s.Player.Merchants[index] = b;
			Send(s, b);
		}

		// the treasury: 0 its resources and log, 1 plunder the rival its log names, 2 gather Resource_type
		private void Handle(Session s, PlayerTreasuryRequest r)
		{
			Player p = s.Player;
			TreasuryResourceResponse t = p.Treasury.Find(x => x.Resource_type == r.Resource_type);
			if (r.Type == 1)
			{
				Player rival = State.Players.Find(x => x != p && p.TreasuryLog.Exists(l => l.StartsWith(x.Name)));
				if (rival == null) Hint(s, "没有可掠夺的对手"); else Plunder(s, rival);
			}
			if (r.Type == 2 && t != null && t.Is_receive == 1)
			{
				if (t.Resource_type == 1) Gain(s, "money", t.Resource_num);
				p.TreasuryLog.Add("收取" + t.Id3 + t.Resource_num);
				t.Resource_num = 0;
				t.Is_receive = 0;
				Send(s, t);
				Send(s, new TreasuryResourceResponse { Id3 = p.TreasuryLog[^1] }, ProtocolManager.RESP_TREASURY_LOG);
			}
			if (r.Type != 0) return;
			foreach (TreasuryResourceResponse x in p.Treasury) Send(s, x);
			foreach (string l in p.TreasuryLog) Send(s, new TreasuryResourceResponse { Id3 = l }, ProtocolManager.RESP_TREASURY_LOG);
		}
	}
}
