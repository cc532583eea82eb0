// Plain stand-in for the game's server: team dungeon, King War, daily activity degree and quest lists/hand-in.
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.protocol;

namespace GameServer
{
	public class Team
	{
		public int Captain;
		public PersonsDungeonResponse Info;
		public List<PersonsDungeonPlayersResponse> Members = new List<PersonsDungeonPlayersResponse>();
	}

	public class KingWar
	{
		// 0 sign-up, 1 the bracket (bets open), 2 over (champion)
		public int Stage;
		public byte Progress;
		public string Title, Content, Reward;
		public List<int> SignedUp = new List<int>();
		public List<KingsFightTableResponse>[] Tables = new List<KingsFightTableResponse>[0];
		public Dictionary<int, List<KingsFightLogResponse>> Logs = new Dictionary<int, List<KingsFightLogResponse>>();
		// fighter id: level, fighting capacity, base value
		public Dictionary<int, int[]> Fighters;
		public int[] Stakes;
		// against id -> player id -> (bet on, money)
		public Dictionary<int, Dictionary<int, int[]>> Bets = new Dictionary<int, Dictionary<int, int[]>>();
		public List<KingsResponse> Kings;
		public KingsMoBaiResponse Champion;
		public List<int> Worshipped = new List<int>();
	}

	public partial class Player
	{
		public List<ActiveMsgResponse> Actives = new List<ActiveMsgResponse>();
		public List<int> ActiveGot = new List<int>();
	}

	public partial class State
	{
		public List<ActiveAwardResponse> ActiveAwards = new List<ActiveAwardResponse>();
		public Dictionary<int, List<ResourceResponse>> QuestAwards = new Dictionary<int, List<ResourceResponse>>();
		public List<Team> Teams = new List<Team>();
		// who answers a captain's recruiting
		public List<PersonsDungeonPlayersResponse> Helpers = new List<PersonsDungeonPlayersResponse>();
		// the dungeons a team can be made for (Dungeon_id, name, rewards, Total_number)
		public List<PersonsDungeonResponse> TeamDungeons = new List<PersonsDungeonResponse>();
		// each game server's own King War, by server id
		public Dictionary<int, KingWar> King = new Dictionary<int, KingWar>();
	}

	public partial class Server
	{
		static readonly string[] resourceProps = { "money", "gold", "exploit" };

		// adds resources (ResourceResponse.Type-1 = index of Param.SOURCE_NAME) and sends the changed properties
		private void Gain(Session s, List<ResourceResponse> award, int sign = 1)
		{
			List<string> changed = new List<string>();
			foreach (ResourceResponse r in award ?? new List<ResourceResponse>())
			{
				if (r.Type < 1 || r.Type > resourceProps.Length) continue;
				string k = resourceProps[r.Type - 1];
				s.Player.Props[k] = s.Player.Props.GetValueOrDefault(k) + sign * r.Num;
				changed.Add(k);
			}
			if (changed.Count > 0) SendProps(s, changed.ToArray());
		}

		// ---- G1 daily activity degree
		private void Handle(Session s, ActiveDegreeRequest r)
		{
			Player p = s.Player;
			int degree = 0;
			foreach (ActiveMsgResponse a in p.Actives) if (a.State == 1) degree += a.ActiveDegree;
			Func<ActiveAwardResponse, ActiveAwardResponse> chest = a => new ActiveAwardResponse { Id = a.Id, Required_active = a.Required_active, ListAward = a.ListAward, Had_got = p.ActiveGot.Contains(a.Id) };
			if (r.Type == 0)
			{
				Send(s, new ActiveDegreeResponse { RespType = 0, Active_degree = degree, ActiveMsgResponseList = p.Actives, ActiveAwardList = State.ActiveAwards.ConvertAll(a => chest(a)) });
				return;
			}
			ActiveAwardResponse c = State.ActiveAwards.Find(a => a.Required_active <= degree && !p.ActiveGot.Contains(a.Id));
			if (c == null) { Hint(s, "活跃度不足，没有可领取的宝箱"); return; }
			p.ActiveGot.Add(c.Id);
			Gain(s, c.ListAward);
			Send(s, new ActiveDegreeResponse { RespType = 1, ActiveAwardResponse = chest(c) });
		}

		// ---- quests (from Map's QuestRequest handler): 0 the list of a type, 1 hand in a finished activity quest
		private void ActivityQuest(Session s, QuestRequest r)
		{
			Player p = s.Player;
			if (r.Type == 0)
			{
				foreach (QuestResponse q in p.Tasks) if (q.QuestType == r.QuestType) Send(s, q, ProtocolManager.RESP_QUEST_LIST);
				return;
			}
			QuestResponse t = p.Tasks.Find(q => q.QuestID == r.QuestID && q.QuestType == r.QuestType);
			if (r.Type != 1 || t == null || t.QuestState != 2) { Hint(s, "任务尚未完成"); return; }
			p.Tasks.Remove(t);
			List<ResourceResponse> award;
			State.QuestAwards.TryGetValue(t.QuestID, out award);
			Gain(s, award);
			Send(s, new QuestResponse { QuestID = t.QuestID, QuestType = t.QuestType, QuestName = t.QuestName, QuestState = 3 });
		}

		// ---- F10 team dungeon: 0 teams, 1 create, 2 join, 3 dissolve, 4 leave, 5 recruit, 6 kick, 7 fight
		private PersonsDungeonResponse Row(Team t, Player p)
		{
			PersonsDungeonResponse i = t.Info;
			return new PersonsDungeonResponse { Dungeon_id = i.Dungeon_id, Dungeon_instance_id = i.Dungeon_instance_id, Dungeon_name = i.Dungeon_name, User_name = i.User_name, Prestige = i.Prestige, Money = i.Money, Total_number = i.Total_number, Number = t.Members.Count, Is_contain_oneself = t.Members.Exists(m => m.User_id == p.Id) };
		}

		private void Handle(Session s, PersonsDungeonRequest r)
		{
			Player p = s.Player;
			Team mine = State.Teams.Find(x => x.Members.Exists(m => m.User_id == p.Id));
			Team t = r.Type == 2 ? State.Teams.Find(x => x.Info.Dungeon_instance_id == r.Dungeon_instance_id) : mine;
			if (r.Type == 0)
			{
				foreach (Team x in State.Teams) Send(s, Row(x, p));
			}
			else if (r.Type == 1 || r.Type == 2)
			{
				if (mine != null) { Hint(s, "你已在队伍中"); return; }
				if (r.Type == 1)
				{
					PersonsDungeonResponse d = State.TeamDungeons.Find(x => x.Dungeon_id == r.Dungeon_id);
					if (d == null) return;
					int id = 1;
					foreach (Team x in State.Teams) id = Math.Max(id, x.Info.Dungeon_instance_id + 1);
					State.Teams.Add(t = new Team { Captain = p.Id, Info = new PersonsDungeonResponse { Dungeon_id = d.Dungeon_id, Dungeon_instance_id = id, Dungeon_name = d.Dungeon_name, User_name = p.Name, Prestige = d.Prestige, Money = d.Money, Total_number = d.Total_number } });
				}
				if (t == null) { Hint(s, "队伍已解散"); return; }
				if (t.Members.Count >= t.Info.Total_number) { Hint(s, "队伍已满"); return; }
				t.Members.Add(new PersonsDungeonPlayersResponse { User_id = p.Id, User_name = p.Name, Level = (int)p.Props["playerLevel"] });
			}
			else if (t == null || (r.Type != 4 && t.Captain != p.Id)) { Hint(s, "你不是队长"); return; }
			else if (r.Type == 3) { State.Teams.Remove(t); t.Members.Clear(); }
			else if (r.Type == 4) t.Members.RemoveAll(m => m.User_id == p.Id);
			else if (r.Type == 5 || r.Type == 6)
			{
				PersonsDungeonPlayersResponse m = r.Type == 6 ? t.Members.Find(x => x.User_id == r.User_id) : State.Helpers.Find(h => !State.Teams.Exists(x => x.Members.Contains(h)));
				if (m == null || (r.Type == 5 && t.Members.Count >= t.Info.Total_number)) { Hint(s, "没有可招募的玩家"); return; }
				if (r.Type == 6) t.Members.Remove(m); else t.Members.Add(m);
				Send(s, m);
			}
			else if (r.Type == 7)
			{
				if (t.Members.Count < 2) { Hint(s, "至少两人才能开战"); return; }
				SendFight(s, Fight(p, p.Generals.ConvertAll(g => Of(g, (byte)g.Cell)), t.Info.Dungeon_name, Enemies(t.Info.Dungeon_id + 1), t.Info.Money / 100));
				// the team breaks up after its fight
				State.Teams.Remove(t);
				t.Members.Clear();
				Send(s, new PersonsDungeonPlayersResponse { User_id = p.Id });
			}
			if (t != null && (r.Type == 1 || r.Type == 2)) Send(s, new PersonsDungeonPlayersListResponse { User_id = t.Captain, Dungeon_id = t.Info.Dungeon_id, Dungeon_instance_id = t.Info.Dungeon_instance_id, ListPlayer = t.Members });
			if (t != null && r.Type > 0) Send(s, Row(t, p));
		}

		// ---- F12 King War; ResType = the request type answered (0 = opening King War)
		private KingsFightTableResponse Pair(KingWar k, int against, out List<KingsFightTableResponse> table)
		{
			table = null;
			foreach (List<KingsFightTableResponse> l in k.Tables)
			{
				table = l;
				foreach (KingsFightTableResponse x in l) if (x.Against_id == against) return x;
			}
			return null;
		}

		private int Value(KingWar k, int fighter)
		{
			int v = k.Fighters[fighter][2];
			foreach (Dictionary<int, int[]> b in k.Bets.Values) foreach (int[] x in b.Values) if (x[0] == fighter) v += x[1];
			return v;
		}

		private void Handle(Session s, KingsFightRequest r)
		{
			KingWar k = State.King[s.Player.Server];
			int me = s.Player.Id;
			KingsFightResponse a = new KingsFightResponse { ResType = r.Type, Title = k.Title };
			Dictionary<int, int[]> bets;
			List<KingsFightTableResponse> table;
			KingsFightTableResponse pair = Pair(k, r.Value, out table);
			switch (r.Type)
			{
				case 0:
				case 1:
					if (r.Type == 1 && k.Stage == 0 && !k.SignedUp.Contains(me)) k.SignedUp.Add(me);
					if (r.Type == 0 && k.Stage == 1) goto case 10;
					if (r.Type == 0 && k.Stage == 2) goto case 8;
					a.ResType = 0;
					// 1 signed up; 2 the war has begun (a sign-up comes too late)
					a.State = k.Stage != 0 ? 2 : k.SignedUp.Contains(me) ? 1 : 0;
					a.Content = k.Content;
					break;
				case 2: a.Content = k.Reward; break;
				case 3:
				case 13:
					a.KingsFightLogList = new List<KingsFightLogResponse>();
					foreach (KeyValuePair<int, List<KingsFightLogResponse>> l in k.Logs)
						foreach (KingsFightLogResponse f in l.Value)
						{
							// a match is fought (and kept for replays) when its log is first asked for
							if (!State.Fights.Exists(x => x.Id == f.Fight_id))
							{
								PlayerFightResponse m = Fight(s.Player, Enemies(2), f.Target_name, Enemies(2), 0);
								m.AttackerName = f.User_name;
								f.Fight_id = m.Id;
							}
							if (r.Type == 3 || l.Key == r.Value) a.KingsFightLogList.Add(f);
						}
					break;
				case 4:
				case 5:
					List<string> lines = new List<string>();
					foreach (KeyValuePair<int, Dictionary<int, int[]>> b in k.Bets)
						foreach (KeyValuePair<int, int[]> x in b.Value)
						{
							KingsFightTableResponse t = Pair(k, b.Key, out table);
							string on = x.Value[0] == t.User_id ? t.User_name : t.Target_name;
							if (r.Type == 4 && x.Key == me) lines.Add(t.User_name + " VS " + t.Target_name + "：押" + on + " 铜钱" + x.Value[1]);
							if (r.Type == 5 && x.Value[0] == me) lines.Add(State.Players.Find(q => q.Id == x.Key)?.Name + " 押你 铜钱" + x.Value[1]);
						}
					if (r.Type == 4) a.BetList = lines; else a.BodyValueList = lines;
					break;
				case 6:
					if (pair == null) return;
					int[] u = k.Fighters[pair.User_id], g = k.Fighters[pair.Target_user_id];
					Send(s, new BetMsgResponse { Against_id = pair.Against_id, User_id = pair.User_id, User_name = pair.User_name, User_level = u[0], User_fighting_capacity = u[1], Body_price = Value(k, pair.User_id), Target_user_id = pair.Target_user_id, Target_name = pair.Target_name, Target_level = g[0], Target_fighting_capacity = g[1], Target_body_price = Value(k, pair.Target_user_id), Bet_money_one = k.Stakes[0], Bet_money_two = k.Stakes[1], Bet_money_three = k.Stakes[2] });
					return;
				case 7:
					if (k.Stage != 1 || pair == null || pair.IsFinish || Array.IndexOf(k.Stakes, r.Bet_money) < 0 || (r.User_id != pair.User_id && r.User_id != pair.Target_user_id)) { Hint(s, "无法下注"); return; }
					if (!k.Bets.TryGetValue(pair.Against_id, out bets)) k.Bets[pair.Against_id] = bets = new Dictionary<int, int[]>();
					if (bets.ContainsKey(me)) { Hint(s, "已下注"); return; }
					long money;
					s.Player.Props.TryGetValue("money", out money);
					if (money < r.Bet_money) { Hint(s, "铜钱不足"); return; }
					bets[me] = new[] { r.User_id, r.Bet_money };
					Gain(s, new List<ResourceResponse> { new ResourceResponse { Type = 1, Num = r.Bet_money } }, -1);
					a.ResType = 10 + Array.IndexOf(k.Tables, table);
					goto case 10;
				case 8:
					KingsMoBaiResponse c = k.Champion;
					if (r.Type == 8 && (k.Stage != 2 || k.Worshipped.Contains(me))) { Hint(s, k.Stage != 2 ? "王者尚未产生" : "今天已膜拜过了"); return; }
					if (r.Type == 8)
					{
						k.Worshipped.Add(me);
						c.Mobai_times++;
						Gain(s, new List<ResourceResponse> { new ResourceResponse { Type = 1, Num = 1000 } });
					}
					a.ResType = 8;
					Send(s, a);
					c.IsCan = !k.Worshipped.Contains(me);
					Send(s, c);
					return;
				case 9: a.KingsList = k.Kings; break;
				case 10:
				case 11:
					if (a.ResType < 10) a.ResType = 10;
					a.State = 2;
					a.Fight_propress = k.Progress;
					a.KingsFightList = k.Tables[a.ResType - 10].ConvertAll(x => new KingsFightTableResponse { Against_id = x.Against_id, User_id = x.User_id, User_name = x.User_name, User_icon = x.User_icon, Target_user_id = x.Target_user_id, Target_name = x.Target_name, Target_user_icon = x.Target_user_icon, State = x.State, IsFinish = x.IsFinish, IsBet = x.IsFinish ? 0 : k.Bets.TryGetValue(x.Against_id, out bets) && bets.ContainsKey(me) ? 2 : 1 });
					break;
				default: return;
			}
			Send(s, a);
		}
	}
}
