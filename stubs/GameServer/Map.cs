// Plain stand-in for the game's server: the player's properties and city pushed on entering, the task tracker,
// collecting the provinces' resources, the country map and the city's buildings, and the cooldowns of building and collecting.
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.player;

namespace GameServer
{
	public partial class Player
	{
		public List<ConstructResponse> Cities = new List<ConstructResponse>();
		// conquer provinces (MapID) whose resources were collected
		public List<int> Collected = new List<int>();
		// conquer provinces (MapID) another player occupies: his banner
		public Dictionary<int, string> Banners = new Dictionary<int, string>();
		// cooldowns (CDTimeResponse.Type: 5 building, 255 collection): when each ends
		public Dictionary<int, DateTime> CDs = new Dictionary<int, DateTime>();
	}

	public partial class State
	{
		// seconds until collected provinces have resources again
		public int CollectCD = 300;
	}

	public partial class Server
	{
		// the named properties of the player (none named: all, with name, id and icon), keyed as the client's Property
		private PlayerPropertyResponse Props(Player p, params string[] names)
		{
			PlayerPropertyResponse r = new PlayerPropertyResponse { IntProperties = new Dictionary<byte, int>(), StringProperties = new Dictionary<byte, string>() };
			if (names.Length == 0)
			{
				r.StringProperties[(byte)Property.userName] = p.Name;
				r.IntProperties[(byte)Property.user_id] = p.Id;
				r.IntProperties[(byte)Property.icon] = p.Icon;
			}
			foreach (KeyValuePair<string, long> kv in p.Props)
				if (names.Length == 0 || Array.IndexOf(names, kv.Key) >= 0) r.IntProperties[(byte)Enum.Parse<Property>(kv.Key)] = (int)kv.Value;
			return r;
		}

		/// Tells the client the player's changed properties (after a job that spends or adds gold, money...).
		private void SendProps(Session s, params string[] names)
		{
			Send(s, Props(s.Player, names));
		}

		private void EnterMap(Session s, Player p)
		{
			Send(s, Props(p));
			foreach (ConstructResponse c in p.Cities) c.CdTime = 60 * c.Level;
			Send(s, new PlayerCityResponse { ConstructResponseList = p.Cities });
			foreach (int type in p.CDs.Keys) SendCD(s, type);
		}

		// seconds left of a cooldown (0: none, or over)
		private int CD(Player p, int type)
		{
			DateTime end;
			return p.CDs.TryGetValue(type, out end) ? Math.Max(0, (int)Math.Ceiling((end - DateTime.UtcNow).TotalSeconds)) : 0;
		}

		// tells the client a cooldown's time left, after starting it for that many seconds if given
		private void SendCD(Session s, int type, int seconds = -1)
		{
			if (seconds >= 0) s.Player.CDs[type] = DateTime.UtcNow.AddSeconds(seconds);
			Send(s, new CDTimeResponse { Type = type, CdTime = CD(s.Player, type) });
		}

		private long Prop(Player p, string name)
		{
			long v;
			p.Props.TryGetValue(name, out v);
			return v;
		}

		// hand in the tracked task (type 1): its award, then the next task to track; other quests: Activities
		private void Handle(Session s, QuestRequest r)
		{
			Player p = s.Player;
			if (r.Type != 1 || r.QuestType == 3) { ActivityQuest(s, r); return; }
			QuestResponse q = p.Tasks.Find(x => x.QuestID == r.QuestID);
			if (q == null) return;
			if (q.QuestState != 2) { Hint(s, "任务未完成"); return; }
			p.Tasks.Remove(q);
			p.Props["money"] = Prop(p, "money") + 1000;
			SendProps(s, "money");
			Send(s, new QuestResponse { QuestID = q.QuestID, QuestType = q.QuestType, QuestName = q.QuestName, QuestState = 3 });
			if (p.Tasks.Count > 0) { q = p.Tasks[0]; Send(s, new QuestNotifyResponse { QuestID = q.QuestID, QuestType = q.QuestType, QuestName = q.QuestName, QuestState = q.QuestState }); }
		}

		// conquer provinces taken (MapID below the current one; 1 is the main city), with the banner of whoever occupies one now
		private List<WorldCollectResponse> Taken(Player p)
		{
			List<WorldCollectResponse> l = new List<WorldCollectResponse>();
			for (int id = 2; id < Prop(p, "conquerMapId"); id++)
			{
				string b;
				p.Banners.TryGetValue(id, out b);
				l.Add(new WorldCollectResponse { MapID = id, Banner_name = b });
			}
			return l;
		}

		// 3: which taken provinces have resources waiting (list type 1) and which not (type 0); 0: collect one; 1: all
		private void Handle(Session s, WorldCollectRequest r)
		{
			Player p = s.Player;
			if (p.CDs.ContainsKey(255) && CD(p, 255) == 0) { p.CDs.Remove(255); p.Collected.Clear(); }
			List<WorldCollectResponse> taken = Taken(p), ready = taken.FindAll(x => x.Banner_name == null && !p.Collected.Contains(x.MapID));
			if (r.Type == 3)
			{
				Send(s, new WorldCollectListResponse { CollectType = 1, WorldCollectList = ready });
				Send(s, new WorldCollectListResponse { CollectType = 0, WorldCollectList = taken.FindAll(x => !ready.Contains(x)) });
				if (CD(p, 255) > 0) SendCD(s, 255);
				return;
			}
			if (r.Type == 0) ready = ready.FindAll(x => x.MapID == r.MapId);
			else if (r.Type != 1) return;
			if (ready.Count == 0) { Hint(s, "没有可收集的资源"); return; }
			foreach (WorldCollectResponse c in ready) p.Collected.Add(c.MapID);
			p.Props["money"] = Prop(p, "money") + 5000 * ready.Count;
			if (r.Type == 0) Send(s, ready[0]);
			else Send(s, new WorldCollectListResponse { CollectType = 0, WorldCollectList = ready });
			SendProps(s, "money");
			SendCD(s, 255, State.CollectCD);
		}

		// 0: a country's map (ClanId from 0, as the banners 72040-72042): the provinces each of the three countries (1-3) holds
		private void Handle(Session s, ClanRequest r)
		{
			if (r.Type != 0) return;
			Send(s, new OpenWorldMapResponse { ClanId = r.Clan - 1, ValidTime = 3600, ClanMapsMap = new Dictionary<int, List<int>> { { 1, new List<int> { 1 } }, { 2, new List<int> { 2 } }, { 3, new List<int> { 3 } } } });
		}

		// 1: upgrade a building for its cost in money, up to the town hall's (type 1) level; it builds for its CdTime (cooldown 5)
		private void Handle(Session s, PlayerCityRequest r)
		{
			Player p = s.Player;
			ConstructResponse c = p.Cities.Find(x => x.ConstructType == r.ConstructType);
			if (r.Type != 1 || c == null) return;
			if (c.ConstructType != 1 && c.Level >= p.Cities.Find(x => x.ConstructType == 1).Level) { Hint(s, "官府等级不足"); return; }
			if (Prop(p, "money") < c.NeedMoney) { Hint(s, "铜钱不足"); return; }
			if (CD(p, 5) > 0) { Hint(s, "没有空闲的民夫队"); return; }
			p.Props["money"] = Prop(p, "money") - c.NeedMoney;
			SendCD(s, 5, c.CdTime);
			c.Level++;
			c.NeedMoney *= 2;
			c.CdTime = 60 * c.Level;
			SendProps(s, "money");
			Send(s, c);
		}

		// fill the forces: 1 quickly for gold, 2 for money
		private void Handle(Session s, ConscriptRequest r)
		{
			Player p = s.Player;
			string pay = r.Type == 1 ? "gold" : "money";
			int cost = r.Type == 1 ? 10 : 1000;
			if (Prop(p, pay) < cost) { Hint(s, r.Type == 1 ? "元宝不足" : "铜钱不足"); return; }
			p.Props[pay] = Prop(p, pay) - cost;
			p.Props["forces"] = Prop(p, "maxForces");
			SendProps(s, pay, "forces");
		}
	}
}
