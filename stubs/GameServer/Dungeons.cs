// Plain stand-in for the game's server: the province dungeons (points of four generals each, a province box), their
// events, sweeps and boxes, the hero dungeon (the bosses of cleared points) and buying tokens.
using System;
using System.Collections.Generic;
using System.Linq;
using com.think.messages;

namespace GameServer
{
	public partial class Player
	{
		// point (province*100 + 1..3) -> generals beaten; claimed boxes (point ids, province*100+4); hero bosses beaten since the reset
		public Dictionary<int, int> DgBeaten = new Dictionary<int, int>();
		public List<int> DgClaimed = new List<int>();
		public List<int> DgHero = new List<int>();
	}

	public partial class Server
	{
		const int DgProvinces = 3, DgPoints = 3, DgGenerals = 4, HeroMap = 10001, TokenGold = 10, ResetGold = 20;
		static readonly string[] DgNames = { "黄巾兵", "黄巾力士", "张宝" }, DgBosses = { "张角", "张梁", "波才" }, DgPointNames = { "山道", "营寨", "城门" };

		static int BeatenAt(Player p, int point) { return p.DgBeaten.GetValueOrDefault(point); }
		static bool ClearedAt(Player p, int point) { return BeatenAt(p, point) >= DgGenerals; }
		// a province's last point ends with its box, which the client closes the map after: its boss unlocks no hero level
		static bool HeroAt(int point) { return point % 100 < DgPoints; }
		static string DgName(int gid) { int k = gid % 10, j = gid / 10 % 10; return k == DgGenerals ? DgBosses[j - 1] : DgNames[k - 1]; }

		static ResourceListResponse DgRes(int money, int gold)
		{
			return new ResourceListResponse { ListResponse = new List<ResourceResponse> { new ResourceResponse { Type = 2, Resource = "铜钱", Num = money }, new ResourceResponse { Type = 1, Resource = "元宝", Num = gold } } };
		}

		DungeonModelResponse PointOf(Player p, int m, int j)
		{
			int id = m * 100 + j;
			if (j > DgPoints)
			{
				bool all = Enumerable.Range(1, DgPoints).All(i => ClearedAt(p, m * 100 + i));
				return new DungeonModelResponse { DungeonId = m, DungeonMapID = id, DungeonMapName = "宝箱", DungeonType = 3, IsCanFight = all, IsCapture = p.DgClaimed.Contains(id), IsCanReceiveAward = all && !p.DgClaimed.Contains(id), Resource = DgRes(5000, 20) };
			}
			bool open = j == 1 || ClearedAt(p, id - 1);
			return new DungeonModelResponse { DungeonId = m, DungeonMapID = id, DungeonMapName = DgPointNames[j - 1], ImageID = id, IsCanFight = open, IsCapture = ClearedAt(p, id), StateDesc = open ? "" : "通关上一关卡后解锁" };
		}

		DungeonGeneralModelResponse GeneralOf(Player p, int point, int k)
		{
			int b = BeatenAt(p, point), gid = point * 10 + k;
			DungeonGeneralModelResponse g = new DungeonGeneralModelResponse { General_id = gid, GeneralName = DgName(gid), GeneralDesc = "黄巾贼众", Specialty = "勇猛", ImageID = 10200 + k, Fighting_capacity = 1000 * k, IsCanFight = k - 1 <= b, IsCurrentDungeonGeneral = k - 1 == b, Result_type = 1, ItemDetailListResponse = new List<ItemDetailResponse>() };
			if (k == DgGenerals)
			{
				g.ItemDetailListResponse.Add(new ItemDetailResponse { ItemId = 30001, Type = 2, GoodsName = "小还丹", IconID = 30001, Trait = 1, Price = 100, Description = "恢复体力" });
				if (HeroAt(point)) g.QuestTarget = "60022#10000#" + HeroMap;
			}
			return g;
		}

		AwardBoxRensponse BoxOf(int point)
		{
			return new AwardBoxRensponse { Award_id = point, DungeonId = point / 100, DungeonMapID = point, ResourceList = DgRes(1000, 10) };
		}

		private void Handle(Session s, DungeonRequest r)
		{
			if (r.Type == 0) DgMap(s, r.DungeonMapID);
		}

		void DgMap(Session s, int m)
		{
			Player p = s.Player;
			if (m <= 0) m = (int)p.Props.GetValueOrDefault("conquerMapId", 1);
			Send(s, new DungeonMapResponse { CurrentDungeonId = m, CurrentDungeoNname = "征战第" + m + "州", DungeonImageID = m, LastDungeonId = Math.Max(1, m - 1), NextDungeonId = Math.Min(m + 1, DgProvinces),
				DungeonModelResponseList = Enumerable.Range(1, DgPoints + 1).Select(j => { DungeonModelResponse d = PointOf(p, m, j); d.Where_x = 200 * j; d.Where_y = 100 * (j % 2); return d; }).ToList() });
		}

		private void Handle(Session s, RpgDungeonRequest r)
		{
			Player p = s.Player;
			int point = r.DungeonMapID, k = r.General_id % 10, b = BeatenAt(p, point);
			bool mine = point / 100 == r.DungeonId && point % 100 >= 1 && point % 100 <= DgPoints;
			switch (r.Type)
			{
				case 0: DgMap(s, r.DungeonId); return;
				case 1:
					if (!mine || !PointOf(p, r.DungeonId, point % 100).IsCanFight) { Hint(s, "当前据点未解锁"); return; }
					Send(s, new DungeonGeneralListResponse { DungeonID = r.DungeonId, DungeonMapID = point, DungeonName = DgPointNames[point % 100 - 1],
						DungeonGeneralResponseList = Enumerable.Range(1, DgGenerals).Select(i => new DungeonGeneralResponse { General_id = point * 10 + i, DungeonGeneralModelResponse = GeneralOf(p, point, i) }).ToList(),
						AwardBoxList = new AwardBoxListRensponse { AwardBoxRensponseList = ClearedAt(p, point) && !p.DgClaimed.Contains(point) ? new List<AwardBoxRensponse> { BoxOf(point) } : new List<AwardBoxRensponse>() } });
					return;
				case 2:
				case 3:
				case 5:
					if (!mine || r.General_id / 10 != point || k < 1 || k > b + 1 || k > DgGenerals) { Hint(s, "尚未解锁"); return; }
					if (r.Type == 3 && k > b) { Hint(s, "击败后才能扫荡"); return; }
					if (!DgSpend(s, "token", 1, "军令不足") || r.Type == 2 && !DgSpend(s, "forces", 0, "兵力不足")) return;
					if (r.Type == 2)
					{
						List<Fighter> them = Enemies(k);
						them[0].Name = DgName(r.General_id);
						PlayerFightResponse f = Fight(p, p.Generals.ConvertAll(g => Of(g, (byte)g.Cell)), them[0].Name, them, k);
						f.General_id = r.General_id;
						if (f.IsSucc) DgWin(s, point, k);
						SendFight(s, f);
						SendProps(s, "token");
						if (f.IsSucc && ClearedAt(p, point) && !p.DgClaimed.Contains(point)) Send(s, new AwardBoxListRensponse { AwardBoxRensponseList = new List<AwardBoxRensponse> { BoxOf(point) } });
						return;
					}
					int money = 100 * k, exp = 20 * k, exploit = 10 * k;
					if (r.Type == 5)
					{
						// the event's win: dice faces (type 1) add up, three alike pay threefold; a won mora (type 2) pays its reward
						int a = r.Event_award >> 16 & 0xFF, c = r.Event_award >> 8 & 0xFF, d = r.Event_award & 0xFF;
						money = r.Event_award >> 24 == 1 ? (a + c + d) * 100 * (a == c && c == d ? 3 : 1) : 500;
						exp = exploit = 0;
						DgWin(s, point, k);
					}
					DgAdd(p, "money", money); DgAdd(p, "exploit", exploit);
					AddExp(p.Id, exp);
					SendProps(s, "token", "money", "exploit");
					if (r.Type == 5) DgTips(s, point, "获得铜钱+" + money);
					else Send(s, new DungeonFightResponse { Id = r.General_id, Money = money, Exp = exp, Exploit = exploit, Fight_describe = "大获全胜" });
					return;
				case 4:
					Send(s, GeneralOf(p, point, k));
					return;
				case 6:
				case 7:
					int box = r.Type == 6 ? r.Award_id : point;
					bool ok = r.Type == 6 ? ClearedAt(p, box) : PointOf(p, box / 100, DgPoints + 1).IsCanReceiveAward;
					if (!ok || p.DgClaimed.Contains(box)) { Hint(s, "没有可领取的宝箱"); return; }
					p.DgClaimed.Add(box);
					ResourceListResponse res = r.Type == 6 ? BoxOf(box).ResourceList : DgRes(5000, 20);
					DgAdd(p, "money", res.ListResponse[0].Num); DgAdd(p, "gold", res.ListResponse[1].Num);
					SendProps(s, "money", "gold");
					if (r.Type == 7) Send(s, PointOf(p, box / 100, DgPoints + 1));
					DgTips(s, box, res.ListResponse.Select(x => "获得" + x.Resource + "+" + x.Num).ToArray());
					return;
			}
		}

		// a won general: the next becomes current; the last one clears the point and opens the next
		void DgWin(Session s, int point, int k)
		{
			Player p = s.Player;
			if (k <= BeatenAt(p, point)) return;
			p.DgBeaten[point] = k;
			if (k < DgGenerals) { Send(s, GeneralOf(p, point, k + 1)); return; }
			Send(s, PointOf(p, point / 100, point % 100));
			Send(s, PointOf(p, point / 100, point % 100 + 1));
			// the tracked task that asks for this point ("通关营寨") is finished: the tracker offers to hand it in
			QuestResponse q = p.Tasks.Count > 0 ? p.Tasks[0] : null;
			if (q == null || q.QuestState != 1 || q.QuestDesc != "通关" + DgPointNames[point % 100 - 1]) return;
			q.QuestState = 2;
			Send(s, new QuestNotifyResponse { QuestID = q.QuestID, QuestType = q.QuestType, QuestName = q.QuestName, QuestState = q.QuestState });
		}

		void DgAdd(Player p, string prop, int n) { p.Props[prop] = p.Props.GetValueOrDefault(prop) + n; }

		// spends n of a property (n 0: only needs some); false with a tip when there is too little
		bool DgSpend(Session s, string prop, int n, string tip)
		{
			if (s.Player.Props.GetValueOrDefault(prop) < Math.Max(n, 1)) { Hint(s, tip); return false; }
			DgAdd(s.Player, prop, -n);
			return true;
		}

		void DgTips(Session s, int award, params string[] lines)
		{
			Send(s, new UIHintListResponse { Award_id = award, UiHintList = lines.Select(x => new UIHintResponse { WarningContent = x }).ToList() });
		}

		private void Handle(Session s, BuyRequest r)
		{
			Player p = s.Player;
			if (r.Type != 0) return;
			if (p.Props.GetValueOrDefault("token") >= p.Props.GetValueOrDefault("maxTokenNum")) { Hint(s, "军令已满"); return; }
			if (!DgSpend(s, "gold", TokenGold, "元宝不足")) return;
			DgAdd(p, "token", 1);
			SendProps(s, "gold", "token");
		}

		// the hero dungeon: the bosses of the cleared points, each beaten once until a reset
		BossDungeonGeneralResponse HeroOf(Player p, int point)
		{
			int gid = point * 10 + DgGenerals;
			return new BossDungeonGeneralResponse { General_id = gid, DungeonGeneralModelResponse = new DungeonGeneralModelResponse { General_id = gid, GeneralName = DgName(gid), GeneralDesc = "0", Fighting_capacity = 8000, IsCanFight = !p.DgHero.Contains(gid) } };
		}

		private void Handle(Session s, BossDungeonRequest r)
		{
			Player p = s.Player;
			List<int> bosses = p.DgBeaten.Keys.Where(x => ClearedAt(p, x) && HeroAt(x)).OrderBy(x => x).ToList();
			int gid = r.General_id, point = gid / 10;
			switch (r.Type)
			{
				case 3:
					if (!DgSpend(s, "gold", ResetGold, "元宝不足")) return;
					p.DgHero.Clear();
					SendProps(s, "gold");
					goto case 1;
				case 1:
					Send(s, new BossDungeonGeneralListResponse { DungeonId = 10000, CurrentDungeonMapId = HeroMap, CurrentDungeonMapName = "精英·黄巾之乱", DropContent = "掉落：将魂、装备", RefeshGold = ResetGold,
						BossDungeonGeneralResponseList = bosses.Select(x => HeroOf(p, x)).ToList() });
					return;
				case 2:
				case 5:
					if (!bosses.Contains(point) || p.DgHero.Contains(gid)) { Hint(s, "副本已被击破，请重置后再试"); return; }
					if (!DgSpend(s, "token", 1, "军令不足")) return;
					if (r.Type == 2)
					{
						List<Fighter> them = Enemies(5);
						them[0].Name = DgName(gid);
						List<Fighter> me = p.Generals.ConvertAll(g => Of(g, (byte)g.Cell));
						List<GeneralResponse> lend = State.Pool.FindAll(x => !p.Generals.Exists(y => y.General_id == x.General_id));
						GeneralResponse lent = lend.Find(x => x.General_id == r.Borrow_general_id);
						if (lent != null) { Fighter b = Of(lent, (byte)Enumerable.Range(1, 9).First(c => !me.Exists(m => m.Slot == c))); b.Id = 8000 + lent.General_id; me.Add(b); }
						PlayerFightResponse f = Fight(p, me, them[0].Name, them, 5);
						f.General_id = gid;
						if (!f.IsSucc && lent == null && lend.Count > 0)
							f.BorrowGeneralList = lend.Take(3).Select(x => new BorrowGeneralResponse { General_id = x.General_id, General_icon = x.Icon, General_speak = x.Name + "愿助主公一战" }).ToList();
						if (f.IsSucc) p.DgHero.Add(gid);
						Send(s, HeroOf(p, point));
						SendFight(s, f);
						SendProps(s, "token");
						return;
					}
					p.DgHero.Add(gid);
					DgAdd(p, "general_soul", 10);
					SendProps(s, "token", "general_soul");
					Send(s, new DungeonFightResponse { Id = gid, Fight_describe = "获得将魂10" });
					Send(s, HeroOf(p, point));
					return;
			}
		}
	}
}
