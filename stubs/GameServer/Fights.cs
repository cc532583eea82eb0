// Plain stand-in for the game's server: fights computed from the two sides' generals (a plain exchange of hits until one
// side is gone) and kept for replays; the result's question, the plunder garrison and the blood battle.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using com.think.messages;

namespace GameServer
{
	public class Fighter
	{
		public int Id, Icon, Power, Hp, MaxHp, TacticIcon;
		public string Name, Tactic;
		public byte Slot, Soldier;
		public short Dander;
	}

	public partial class Player
	{
		// blood battle: general instance id -> cell, hp left; the checkpoint reached; the question answered
		public Dictionary<int, byte> BloodCells = new Dictionary<int, byte>();
		public Dictionary<int, int> BloodHp = new Dictionary<int, int>();
		public int BloodPoint = 1;
		public bool Answered;
	}

	public partial class State
	{
		[JsonIgnore] public List<PlayerFightResponse> Fights = new List<PlayerFightResponse>();
	}

	public partial class Server
	{
		public static Fighter Of(GeneralResponse g, byte slot)
		{
			int hp = g.AdvProp != null && g.AdvProp.MaxHp > 0 ? g.AdvProp.MaxHp : 1000;
			return new Fighter { Id = g.General_instance_id, Name = g.Name, Icon = g.Icon, Slot = slot, Soldier = Math.Max(g.Soldiers_type, (byte)1), Power = g.BaseProp != null ? g.BaseProp.Power : 50, Hp = hp, MaxHp = hp, Tactic = g.TacticsName, TacticIcon = g.Tactics_icon };
		}

		/// The enemy of checkpoint n: yellow turbans, stronger with n.
		public static List<Fighter> Enemies(int n)
		{
			return Enumerable.Range(0, 2).Select(i => new Fighter { Id = 9000 + 10 * n + i, Name = i == 0 ? "黄巾将" : "黄巾兵", Icon = 1101 + i, Slot = (byte)(3 * i + 1), Soldier = (byte)(i + 1), Power = 30 + 15 * n, Hp = 800 + 400 * n, MaxHp = 800 + 400 * n }).ToList();
		}

		static Dictionary<byte, FightFriendDataResponse> Side(List<Fighter> fs)
		{
			return fs.ToDictionary(f => f.Slot, f => new FightFriendDataResponse { Role_instance_id = f.Id, Role_name = f.Name, Category = f.Soldier, Category_type = 2, Image = f.Soldier, Icon = (short)f.Icon, Hp = f.Hp, MaxHp = f.MaxHp, Dander = f.Dander });
		}

		/// The player's side against the enemy: each living unit in turn hits the first living foe (a skill of double
		/// harm when its anger is full) until one side is gone. The winner's rewards are given; kept for replays.
		public PlayerFightResponse Fight(Player p, List<Fighter> me, string enemy, List<Fighter> them, int reward)
		{
			PlayerFightResponse r = new PlayerFightResponse { Id = State.Fights.Count + 1, Scene = 1, Fight_animation = 1, Fight_time = 5, AttackerName = p.Name, TargetName = enemy, Attacker_fighting_capacity = me.Sum(f => f.Power * 10), Target_fighting_capacity = them.Sum(f => f.Power * 10), Attacker_banner = new List<int> { 0, 0 }, Target_banner = new List<int> { 0, 0 }, AttackerFriend = Side(me), TargetFriend = Side(them), FightActionList = new List<FightActionResponse>() };
			int hpMe = me.Sum(f => f.Hp), hpThem = them.Sum(f => f.Hp);
			Func<List<Fighter>, bool> alive = fs => fs.Any(f => f.Hp > 0);
			while (alive(me) && alive(them))
				for (int i = 0; i < Math.Max(me.Count, them.Count); i++)
				{
					if (i < me.Count) Hit(r, me[i], them);
					if (i < them.Count) Hit(r, them[i], me);
				}
			r.IsSucc = !alive(them);
			r.AttackerLoss = hpMe - me.Sum(f => f.Hp);
			r.TargetLoss = hpThem - them.Sum(f => f.Hp);
			r.Result_type = r.IsSucc ? Math.Min(4, r.AttackerLoss * 5 / Math.Max(1, hpMe)) : 5 + Math.Min(4, them.Sum(f => f.Hp) * 5 / Math.Max(1, hpThem));
			if (r.IsSucc)
			{
				r.Money = reward * 100; r.Exploit = reward * 10; r.Exp = reward * 20;
				p.Props["money"] = p.Props.GetValueOrDefault("money") + r.Money;
				p.Props["exploit"] = p.Props.GetValueOrDefault("exploit") + r.Exploit;
				AddExp(p.Id, r.Exp);
				if (!p.Answered)
					r.QuestionResponse = new QuestionResponse { Question_id = 1, Question = "三顾茅庐请出的是谁？", Question_icon = 1003, AnswerList = new List<Answer> {
						new Answer { Answer_id = 1, Answer_content = "诸葛亮", Answer_icon = 1 }, new Answer { Answer_id = 2, Answer_content = "庞统", Answer_icon = 2 }, new Answer { Answer_id = 3, Answer_content = "徐庶", Answer_icon = 3 } } };
			}
			else r.Defeat_score = new List<PlayerFightScoreResponse> { Score(1, me.Count, them.Count), Score(2, r.TargetLoss, hpThem), Score(4, hpMe, hpThem), Score(5, me.Sum(f => f.Power), them.Sum(f => f.Power)) };
			State.Fights.Add(r);
			return r;
		}

		// what failed the fight, by area (1 formation, 2 ordnance, 4 strengthening, 5 production): ours against theirs
		static PlayerFightScoreResponse Score(int i, int ours, int theirs)
		{
			byte s = (byte)Math.Min(100, ours * 100 / Math.Max(1, theirs));
			return new PlayerFightScoreResponse { Index = i, Score = s, Icon = "score" + s / 20 };
		}

		// a general with a tactic declares it (the skill banner) when its anger is full
		static void Hit(PlayerFightResponse r, Fighter a, List<Fighter> foes)
		{
			Fighter t = foes.Where(f => f.Hp > 0).OrderBy(f => f.Slot).FirstOrDefault();
			if (a.Hp <= 0 || t == null) return;
			a.Dander += 34;
			bool skill = a.Dander >= 100;
			int harm = Math.Min(t.Hp, a.Power * (skill ? 20 : 10));
			t.Hp -= harm;
			t.Dander = (short)Math.Min(100, t.Dander + 10);
			if (skill) a.Dander = 0;
			FightActionResponse act = new FightActionResponse { AttackerObjectID = a.Id, TargetObjectID = t.Id, SkillID = skill ? 101 : 0, SkillName = skill ? a.Tactic ?? "猛攻" : "", AttackerDander = a.Dander,
				HarmTargetList = new List<HarmTargetResponse> { new HarmTargetResponse { TargetObjectID = t.Id, DamageHp = -harm, TargetDander = t.Dander } } };
			if (skill && a.TacticIcon > 0) { act.Image = a.Icon; act.Skill_image = a.TacticIcon; }
			r.FightActionList.Add(act);
		}

		private void SendFight(Session s, PlayerFightResponse r)
		{
			Send(s, r);
			if (r.IsSucc) SendProps(s, "money", "exploit");
		}

		// a fight again (a log line, a report)
		private void Handle(Session s, InquiresFightRequest r)
		{
			PlayerFightResponse f = State.Fights.Find(x => x.Id == r.Fight_id);
			if (f == null) { Hint(s, "战报已过期"); return; }
			f.IsPass = true;
			Send(s, f);
		}

		// the knowledge question after a win: answered once
		private void Handle(Session s, QuestionRequest r)
		{
			Player p = s.Player;
			if (p.Answered) { Hint(s, "已经回答过了"); return; }
			p.Answered = true;
			if (r.Answer_id != 1) { Hint(s, "回答错误，正确答案是诸葛亮"); return; }
			p.Props["gold"] = p.Props.GetValueOrDefault("gold") + 20;
			SendProps(s, "gold");
			Hint(s, "回答正确，获得元宝20");
		}

		// a plunder of another player: won, the result offers to garrison his last taken province (3) or coerce him (4)
		private void Plunder(Session s, Player owner)
		{
			Player p = s.Player;
			PlayerFightResponse f = Fight(p, p.Generals.Select(g => Of(g, g.Cell)).ToList(), owner.Name, Enemies(1), 1);
			f.QuestionResponse = null;
			if (f.IsSucc) f.PlunderGarrison = Offer(s, owner.Id, (int)Prop(owner, "conquerMapId") - 1);
			SendFight(s, f);
		}

		// what garrisoning player user's province or coercing him pays; the garrison has a cell for each general on the board
		private PlunderGarrisonResponse Offer(Session s, int user, int mapId)
		{
			s.Player.Props["plunder_garrison_num"] = s.Player.Generals.Count(g => g.Cell != 255);
			SendProps(s, "plunder_garrison_num");
			return new PlunderGarrisonResponse { User_id = user, MapId = mapId, General_soul = 10, Coerce_general_soul = 30, Consume_gold = 20 };
		}

		// after a won plunder: 3 garrison the province, 4 coerce its owner
		private void Handle(Session s, NewPlunderRequest r)
		{
			string b;
			if (r.Type == 3 || r.Type == 4) Garrison(s, r);
			// 6: the plunder info of a taken province another player occupies: garrison it or coerce the occupant
			else if (r.Type == 6 && s.Player.Banners.TryGetValue(r.MapId, out b)) Send(s, Offer(s, State.Players.Find(x => x.Name == b).Id, r.MapId));
		}

		private void Garrison(Session s, NewPlunderRequest r)
		{
			Player p = s.Player;
			if (r.Type == 4 && p.Props.GetValueOrDefault("gold") < 20) { Hint(s, "元宝不足"); return; }
			if (r.Type == 4) p.Props["gold"] -= 20;
			p.Props["general_soul"] = p.Props.GetValueOrDefault("general_soul") + (r.Type == 4 ? 30 : 10);
			SendProps(s, "gold", "general_soul");
			Hint(s, r.Type == 4 ? "胁迫成功，获得将魂30" : "驻守成功，获得将魂10");
		}

		// blood battle: 1 open, 2 place a general on a cell (255 takes it off), 3 fight the checkpoints until the side is gone
		private void Handle(Session s, BloodyBattleRequest r)
		{
			Player p = s.Player;
			if (p.BloodCells.Count > 0 && p.BloodCells.Keys.All(id => p.BloodHp.GetValueOrDefault(id) <= 0)) { p.BloodHp.Clear(); p.BloodPoint = 1; }
			if (r.Type == 2)
			{
				GeneralResponse g = p.Generals.Find(x => x.General_instance_id == r.InstanceId);
				if (g == null || r.Cell > 8 && r.Cell != 255) { Hint(s, "不能这样布阵"); return; }
				byte old;
				bool had = p.BloodCells.TryGetValue(g.General_instance_id, out old);
				int other = p.BloodCells.FirstOrDefault(kv => kv.Value == r.Cell && kv.Key != g.General_instance_id).Key;
				if (other != 0) { if (had) p.BloodCells[other] = old; else p.BloodCells.Remove(other); }
				if (r.Cell == 255) p.BloodCells.Remove(g.General_instance_id); else p.BloodCells[g.General_instance_id] = r.Cell;
			}
			if (r.Type == 3)
			{
				if (p.BloodCells.Count == 0) { Hint(s, "请先上阵武将"); return; }
				List<Fighter> me = p.BloodCells.Select(kv => Of(p.Generals.Find(g => g.General_instance_id == kv.Key), kv.Value)).ToList();
				foreach (Fighter f in me) if (p.BloodHp.ContainsKey(f.Id)) f.Hp = p.BloodHp[f.Id];
				me.RemoveAll(f => f.Hp <= 0);
				for (bool last = false; !last; )
				{
					PlayerFightResponse f = Fight(p, me, "血战第" + p.BloodPoint + "关", Enemies(p.BloodPoint), p.BloodPoint);
					foreach (Fighter x in me) p.BloodHp[x.Id] = x.Hp;
					me.RemoveAll(x => x.Hp <= 0);
					if (f.IsSucc) p.BloodPoint = p.BloodPoint % 5 + 1;
					f.IsLast = last = !f.IsSucc || p.BloodPoint == 1;
					if (p.BloodPoint == 1) p.BloodHp.Clear();
					SendFight(s, f);
				}
			}
			Send(s, Board(p));
		}

		static BloodyBattleResponse Board(Player p)
		{
			Func<Fighter, BloodyBattleEmbattleResponse> e = f => new BloodyBattleEmbattleResponse { InstanceId = f.Id, ObjectID = f.Id, General_name = f.Name, Icon = f.Icon, Hp = f.Hp, MaxHp = f.MaxHp, Cell = f.Slot };
			List<Fighter> me = p.BloodCells.Select(kv => Of(p.Generals.Find(g => g.General_instance_id == kv.Key), kv.Value)).ToList();
			foreach (Fighter f in me) if (p.BloodHp.ContainsKey(f.Id)) f.Hp = p.BloodHp[f.Id];
			return new BloodyBattleResponse { Fighters = me.Select(e).ToList(), Enemies = Enemies(p.BloodPoint).Select(e).ToList(), Generals = p.Generals, Checkpoint = p.BloodPoint };
		}
	}
}
