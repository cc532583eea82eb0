// Plain stand-in for the game's server: recruiting and exchanging generals, formation, trial, titles, secret books
// and the unique-skill tree.
using System;
using System.Collections.Generic;
using System.Text.Json;
using com.think.messages;

namespace GameServer
{
	public class Title
	{
		public string Name;
		public int Target, Icon;
	}

	public partial class State
	{
		// every general that can be recruited or exchanged (ExchangePrice in souls, Level = player level needed)
		public List<GeneralResponse> Pool = new List<GeneralResponse>();
		public List<Title> Titles = new List<Title>();
		// trial stages: name, troops added, feat to reach the next
		public List<GeneralPeirasmosResponse> Stages = new List<GeneralPeirasmosResponse>();
		public List<UniqueSkillResponse> Skills = new List<UniqueSkillResponse>();
		public List<int> OpenSites = new List<int>();
		public int RefreshJade = 10, RefreshGold = 20;
	}

	public partial class Player
	{
		public List<GeneralResponse> Offers = new List<GeneralResponse>();
		public int Picked, RecruitState, AdamWar;
		public List<int> SkillsLit = new List<int>();
	}

	public partial class Server
	{
		private GeneralResponse NewGeneral(Player p, GeneralResponse t)
		{
			GeneralResponse g = JsonSerializer.Deserialize<GeneralResponse>(JsonSerializer.Serialize(t));
			foreach (GeneralResponse x in p.Generals) g.General_instance_id = Math.Max(g.General_instance_id, x.General_instance_id + 1);
			g.Level = 1;
			g.Cell = 255;
			g.InvestitureName = State.Titles[0].Name;
			g.GeneralPeirasmos = Stage(0);
			p.Generals.Add(g);
			return g;
		}

		private GeneralPeirasmosResponse Stage(int i)
		{
			GeneralPeirasmosResponse s = State.Stages[i], n = i + 1 < State.Stages.Count ? State.Stages[i + 1] : null;
			return new GeneralPeirasmosResponse { Peirasmos_id = s.Peirasmos_id, Peirasmos_name = s.Peirasmos_name, Add_hp = s.Add_hp, Consume_feat = s.Consume_feat,
				Next_peirasmos_name = n == null ? "" : n.Peirasmos_name, Next_add_hp = n == null ? 0 : n.Add_hp, IsUpgrade = n != null };
		}

		private bool TeamFull(Session s)
		{
			if (s.Player.Generals.Count < s.Player.Props.GetValueOrDefault("recruitGeneralSize")) return false;
			Hint(s, "武将数量已达上限");
			return true;
		}

		private PlayerRecruitGeneralResponse Batch(Player p, int type)
		{
			return new PlayerRecruitGeneralResponse { Type = type, GeneralList = p.Offers, Recruit_state = p.RecruitState, GeneralId = p.Picked, Refresh_consume = State.RefreshJade, Refresh_gold = State.RefreshGold };
		}

		private void Handle(Session s, PlayerRecruitGeneralRequest r)
		{
			Player p = s.Player;
			GeneralResponse g = State.Pool.Find(x => x.General_id == r.General_id);
			switch (r.Type)
			{
				case 0:
				case 1:
					if (r.Type == 1 && !(r.RefrashUseType == 2 ? Spend(s, "gold", State.RefreshGold, "元宝不足") : Spend(s, "recruit_money", State.RefreshJade, "玉石不足"))) return;
					if (r.Type == 1 || p.Offers.Count == 0)
					{
						List<GeneralResponse> all = State.Pool.FindAll(x => !p.Generals.Exists(y => y.General_id == x.General_id));
						p.Offers.Clear();
						while (p.Offers.Count < 5 && all.Count > 0) { int i = Random.Shared.Next(all.Count); p.Offers.Add(all[i]); all.RemoveAt(i); }
						p.Picked = 0; p.RecruitState = 0;
					}
					Send(s, Batch(p, r.Type));
					return;
				case 2:
					if (p.RecruitState != 0) return;
					p.Picked = p.Offers[Random.Shared.Next(p.Offers.Count)].General_id;
					p.RecruitState = 1;
					break;
				case 3:
				case 4:
					if (p.RecruitState != 1 || r.General_id != p.Picked) { Hint(s, "请先点将"); return; }
					if (r.Type == 3)
					{
						if (p.Generals.Exists(x => x.General_id == g.General_id)) { Hint(s, "已拥有该武将"); return; }
						if (TeamFull(s)) return;
						Send(s, NewGeneral(p, g));
					}
					else
					{
						p.Props["general_soul"] = p.Props.GetValueOrDefault("general_soul") + g.General_type * 10;
						SendProps(s, "general_soul");
					}
					p.RecruitState = 2;
					break;
				case 5:
					Send(s, new PlayerRecruitGeneralResponse { Type = 5, GeneralList = State.Pool.FindAll(x => Math.Clamp(x.General_type - 2, 1, 3) == r.RecruitType) });
					return;
				case 6:
					if (g == null) return;
					if (p.Generals.Exists(x => x.General_id == g.General_id)) { Hint(s, "已拥有该武将"); return; }
					if (p.Props.GetValueOrDefault("playerLevel") < g.Level) { Hint(s, "爵位不够"); return; }
					if (TeamFull(s) || !Spend(s, "general_soul", g.ExchangePrice, "将魂不足")) return;
					Send(s, NewGeneral(p, g));
					Send(s, new PlayerRecruitGeneralResponse { Type = 6, GeneralId = g.General_id, GeneralList = new List<GeneralResponse>() });
					return;
				default:
					return;
			}
			Send(s, new PlayerRecruitGeneralResponse { Type = r.Type, Recruit_state = p.RecruitState, GeneralId = p.Picked, GeneralList = new List<GeneralResponse>() });
		}

		// a general leaves the team (not while in the formation)
		private void Handle(Session s, GeneralsOperationRequest r)
		{
			GeneralResponse g = s.Player.Generals.Find(x => x.General_id == r.General_id);
			if (g == null || r.IsRecruit) return;
			if (g.Cell <= 8) { Hint(s, "请先将武将下阵"); return; }
			s.Player.Generals.Remove(g);
			Send(s, new RecruitGeneralResponse { General_id = g.General_id, IsSuccess = true });
		}

		private EmbattleListResponse Formation()
		{
			return new EmbattleListResponse { Embattle = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8 }.ConvertAll(i => new EmbattleResponse { Site = i, Approve = State.OpenSites.Contains(i) }), Next_site = 255, Next_require = "" };
		}

		// type 0 the formation, 1 a general to a cell (255 = off), 2 the general's trial
		private void Handle(Session s, PlayerEmbattleRequest r)
		{
			Player p = s.Player;
			GeneralResponse g = p.Generals.Find(x => x.General_id == r.General_id);
			if (r.Type == 0) { Send(s, Formation()); return; }
			if (g == null) return;
			if (r.Type == 2)
			{
				GeneralPeirasmosResponse st = g.GeneralPeirasmos;
				if (!st.IsUpgrade) { Hint(s, "已达最高境界"); return; }
				if (!Spend(s, "feat", st.Consume_feat, "功勋不足")) return;
				int i = State.Stages.FindIndex(x => x.Peirasmos_id == st.Peirasmos_id) + 1;
				g.GeneralPeirasmos = Stage(i);
				g.AdvProp.MaxHp += State.Stages[i].Add_hp - st.Add_hp;
				Send(s, g);
				return;
			}
			List<GeneralResponse> on = p.Generals.FindAll(x => x.Cell <= 8 && x != g);
			if (r.Site == 255)
			{
				if (on.Count == 0) { Hint(s, "最后一个武将不能下阵"); return; }
			}
			else
			{
				if (!State.OpenSites.Contains(r.Site)) { Hint(s, "该阵位未开启"); return; }
				GeneralResponse there = on.Find(x => x.Cell == r.Site);
				if (there != null) there.Cell = g.Cell;
				else if (on.Count >= 5) { Hint(s, "最多只能上阵5个武将"); return; }
			}
			g.Cell = r.Site;
			Send(s, Formation());
		}

		// type 0 the next title of a general, 1 promote when its specialty reaches the target
		private void Handle(Session s, InvestitureRequest r)
		{
			GeneralResponse g = s.Player.Generals.Find(x => x.General_id == r.General_id);
			if (g == null) return;
			int i = State.Titles.FindIndex(t => t.Name == g.InvestitureName) + 1;
			if (r.Type == 1)
			{
				int v = g.Specialty_type == 1 ? g.BaseProp.Skill : g.Specialty_type == 2 ? g.BaseProp.Magic : g.BaseProp.Power;
				if (i >= State.Titles.Count || v < State.Titles[i].Target) { Hint(s, "属性未达到封爵要求"); return; }
				g.InvestitureName = State.Titles[i++].Name;
				g.BaseProp.Power += 5; g.BaseProp.Skill += 5; g.BaseProp.Magic += 5;
				Send(s, g);
			}
			Title n = i < State.Titles.Count ? State.Titles[i] : new Title { Name = "" };
			Send(s, new InvestitureResponse { General_id = g.General_id, Type = r.Type, Next_name = n.Name, Next_icon = n.Icon, Target_value = n.Target });
		}

		// a secret book (item 20t1..20t3, t = 1 power, 2 skill, 3 magic) raises that potential of the general
		private bool UseBook(Session s, BagResponse b, int generalId)
		{
			int t = b.ItemId / 10 % 10 - 1;
			GeneralResponse g = s.Player.Generals.Find(x => x.General_id == generalId);
			if (b.ItemId / 100 != 20 || t > 2 || g == null) return false;
			int max = t == 0 ? g.BaseProp.PowerPotential : t == 1 ? g.BaseProp.SkillPotential : g.BaseProp.MagicPotential;
			if (g.Potential == null) g.Potential = new List<int> { 0, 0, 0 };
			int n = Math.Min(b.ItemId % 10 * 5, max - g.Potential[t]);
			if (n <= 0) { Hint(s, "潜力已满"); return true; }
			g.Potential[t] += n;
			if (t == 0) g.BaseProp.Power += n; else if (t == 1) g.BaseProp.Skill += n; else g.BaseProp.Magic += n;
			if (--b.Nums > 0) SendItem(s, b); else Remove(s, b);
			Send(s, g);
			return true;
		}

		// exchanging Num secret books for gold (10 a volume step)
		private void BuyBook(Session s, StoreRequest r)
		{
			if (r.InstanceID / 100 != 20 || r.Num < 1) return;
			if (!Spend(s, "gold", r.InstanceID % 10 * 10 * r.Num, "元宝不足")) return;
			Add(s, new ItemDetailResponse { ItemId = r.InstanceID, Type = 2, GoodsName = "秘籍", IconID = r.InstanceID, Trait = r.InstanceID % 10, IsCanUse = true }, r.Num);
		}

		// type 0 the tree, 1 light a point with war soul
		private void Handle(Session s, UniqueSkillRequest r)
		{
			Player p = s.Player;
			if (r.Type == 1)
			{
				UniqueSkillResponse k = State.Skills.Find(x => x.Skill_group_id == r.Skill_group_id);
				if (k == null || p.SkillsLit.Contains(k.Skill_group_id)) return;
				if (p.AdamWar < k.Consume_adam_war) { Hint(s, "龙魂不足"); return; }
				p.AdamWar -= k.Consume_adam_war;
				p.SkillsLit.Add(k.Skill_group_id);
			}
			bool prevLit = true;
			foreach (UniqueSkillResponse k in State.Skills)
			{
				bool lit = p.SkillsLit.Contains(k.Skill_group_id);
				k.LightType = lit ? 2 : !prevLit ? 0 : p.AdamWar < k.Consume_adam_war ? 1 : 3;
				prevLit = lit;
				Send(s, k);
			}
		}
	}
}
