using System.Linq;
using com.think.messages;
using GameServer;
using Xunit;

public class FightsTests
{
	// into the blood battle with both generals on the board
	static void BloodBattle(Game game)
	{
		game.EnterGame();
		// General 0 is dragged onto cell 4 and general 1 onto cell 1. The first assertion of the
		// battle test expects the cells in this order.
		game.Do("MainUI OnFunction 90103", "drag GeneralListItemViewScript.0 Pve3FightGeneralItem.4", "drag GeneralListItemViewScript.1 Pve3FightGeneralItem.1");
	}

	static System.Collections.Generic.IEnumerable<string> Polls(Game game, int n)
	{
		// The Select is lazy, so each half-second wait happens only while an assertion walks the
		// sequence. Contains stops at its first match. DoesNotContain runs all n polls, so 16
		// polls watch for 8 seconds.
		return Enumerable.Range(0, n).Select(i => { game.Wait(0.5f); return game.Show(); });
	}

	static Player Me(Game game) { return game.Server.State.Players[0]; }

	// after entering, the stand-in's fight of the first general against these enemies, to change before it is pushed
	static PlayerFightResponse Fight(Game game, string enemy, System.Collections.Generic.List<Fighter> them)
	{
		game.EnterGame();
		// Only the first general fights. The state is locked while the fight is built from the
		// player, because the server is answering the game's connection at the same time.
		lock (game.Server.State) return game.Server.Fight(Me(game), Me(game).Generals.Take(1).Select(g => Server.Of(g, 4)).ToList(), enemy, them, 1);
	}

	// F11: generals dragged onto the cells are placed, moved and taken off by the server; a fight runs the
	// checkpoints until the side is gone; each fight is a log line, and a line plays its fight again
	[Fact]
	public void BloodBattlePlacesGeneralsFightsAndReplaysALogLine()
	{
		using (Game game = new Game())
		{
			BloodBattle(game);
			// The cell values come back in the order the generals were dragged.
			Assert.Equal(new byte[] { 4, 1 }, Me(game).BloodCells.Values);
			// Moving general 0 to cell 7 and dragging general 1 back to the list leaves exactly
			// one placed general.
			game.Do("drag Pve3FightGeneralItem.4 Pve3FightGeneralItem.7", "drag Pve3FightGeneralItem.1 GeneralListItemViewScript.0");
			Assert.Equal(7, Me(game).BloodCells.Single().Value);
			game.Do("drag GeneralListItemViewScript.1 Pve3FightGeneralItem.1", "Pve3FightView OnFight");
			Assert.Contains(game.Received<BloodyBattleRequest>(), r => r.Type == 3);
			// The fight scene shows only after the loading, so two seconds pass before it is
			// checked.
			game.Wait(2);
			Assert.Contains("FightView scene 50106", game.Show());
			// The log panel is opened only after returning from the result. The first fight is a
			// win, and some other line in it is a loss.
			game.Do("FightView OnResult", "wait 3", "FightResultItem _OnBack", "wait 1", "Pve3FightView showFightLogPanel");
			string board = game.Show();
			Assert.Contains("label labelLog: 血战第1关 胜", board);
			Assert.Contains("败", board);
			// Log item 1 replays the fight of the second checkpoint, as the target label shows.
			game.Do("Pve3FightLogItem.1 OnActive");
			game.Wait(2);
			Assert.Contains("label targetLabel: 血战第2关", game.Show());
			// F7: a general's tactic is declared by its banner; with the skills skipped the next one is not
			Assert.Contains(Polls(game, 12), s => s.Contains("SkillDeclaration"));
			game.Do("FightView OnSkipSkill", "wait 2");
			// Skipping is clicked first, then 16 polls (8 seconds) must show no banner at all.
			Assert.DoesNotContain(Polls(game, 16), s => s.Contains("SkillDeclaration"));
		}
	}

	// F7: the fight comes up through the loading, the soldiers of both sides fight action by action, speed and
	// skipping the skills change the labels, and at the end the result opens
	[Fact]
	public void WatchAFightToTheEnd()
	{
		using (Game game = new Game())
		{
			BloodBattle(game);
			game.Do("Pve3FightView OnFight");
			game.Wait(2);
			string fight = game.Show();
			Assert.Contains("label attLable: 刘玄德", fight);
			Assert.Contains("label labelName: 黄巾将", fight);
			Assert.Contains("label labelName: 关羽", fight);
			// Two clicks on the speed button bring it to the 4× label checked below.
			game.Do("FightView OnOnclickSpeed", "FightView OnOnclickSpeed", "FightView OnSkipSkill");
			fight = game.Show();
			Assert.Contains("label labelSpeedRate: 4倍加速", fight);
			Assert.Contains("label labelSkipSkill: 显示技能", fight);
			// Sixty seconds at this speed is long enough for the fight to end and the failure
			// result to open.
			game.Wait(60);
			fight = game.Show();
			Assert.Contains("FightResultOperationScript scene 60013", fight);
			Assert.Contains("FightFailureInfoScript", fight);
			Assert.DoesNotContain("label labelName: 关羽", fight);
		}
	}

	// F8: a won fight shows its rewards and stars; it plays again; continuing asks the question, whose answer the
	// server judges, then the blood battle is back
	[Fact]
	public void VictoryReplayAndQuestion()
	{
		using (Game game = new Game())
		{
			BloodBattle(game);
			// The first fight is played and left. Log item 0 is then replayed, and that replay is
			// the one whose victory result is checked.
			game.Do("Pve3FightView OnFight", "wait 2", "FightView OnResult", "wait 3", "FightResultItem _OnBack", "wait 1");
			game.Do("Pve3FightView showFightLogPanel", "Pve3FightLogItem.0 OnActive", "wait 2", "FightView OnResult", "wait 4");
			string result = game.Show();
			Assert.Contains("FightVictoryInfoScript", result);
			Assert.Contains("label labelItem: 100", result);
			// Playing the fight back closes the result operation panel.
			game.Do("FightResultItem OnPlayBack");
			Assert.DoesNotContain("FightResultOperationScript", game.Show());
			game.Do("FightView OnResult", "wait 4", "FightResultItem _OnBack");
			Assert.Contains("label labelQuestionDesc: 三顾茅庐请出的是谁？", game.Show());
			game.Do("AnswerItem.0 OnSelection", "wait 1");
			Assert.Contains(game.Received<QuestionRequest>(), r => r.QuestionId == 1 && r.Answer_id == 1);
			// The gold is checked only after the answer has gone to the server, because the server
			// judges it.
			Assert.Equal(520, Me(game).Props["gold"]);
			Assert.Contains("Pve3FightView scene 50127", game.Show());
		}
	}

	// F8: after a won plunder from the treasury the garrison panel offers garrison (a cell for each general) or
	// coercion of the rival; coercion costs gold the player must have
	[Fact]
	public void PlunderWinOffersGarrison()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			// Ten gold are set so that choosing garrison can be shown to leave the gold untouched.
			Me(game).Props["gold"] = 10;
			game.Do("MainUI OnFunction 60120", "GuoKuItemView.1 OnAttack", "wait 3", "FightView OnResult", "wait 4", "FightResultItem _OnBack");
			string panel = game.Show();
			Assert.Contains("label labelJianghun2: 30将魂", panel);
			// The search starts at the plunder panel, so the generals must be inside it. If the
			// panel is missing, IndexOf gives -1 and Substring throws.
			Assert.Contains("GeneralListItemViewScript", panel.Substring(panel.IndexOf("FightPlunder")));
			game.Do("FightPlunder Garrison 1", "wait 1");
			Assert.Equal(10, Me(game).Props["gold"]);
			Assert.Contains(game.Received<NewPlunderRequest>(), r => r.Type == 4 && r.User_id == 10002 && r.MapId == 2);
		}
	}

	// F8: a lost fight says by area what failed it; an area's button leads to its screen
	[Fact]
	public void DefeatLeadsToTheScreenToMend()
	{
		using (Game game = new Game())
		{
			BloodBattle(game);
			game.Do("Pve3FightView OnFight", "wait 1", "FightView OnResult", "wait 3");
			// The lost fight's defeat areas are indexes 1, 2, 4 and 5. The button for area 1 opens
			// the formation screen.
			Assert.Equal(new[] { 1, 2, 4, 5 }, game.Server.State.Fights.Last().Defeat_score.Select(x => x.Index));
			game.Do("FightFailureInfoScript OnFightFail 1", "wait 3");
			Assert.Contains("MatrixViewScript scene 60005", game.Show());
		}
	}

	// F8: a lost fight with generals to borrow shows them; picking one shows what it says
	[Fact]
	public void DefeatOffersBorrowedGenerals()
	{
		using (Game game = new Game())
		{
			PlayerFightResponse f = Fight(game, "吕布", Server.Enemies(9));
			// The borrow list is set before Push, so the game receives it with the fight.
			f.BorrowGeneralList = new System.Collections.Generic.List<BorrowGeneralResponse> { new BorrowGeneralResponse { General_id = 3, General_icon = 1003, General_speak = "子龙愿往" } };
			game.Server.Push(f);
			game.Wait(3);
			game.Do("FightView OnResult", "wait 3");
			Assert.Contains("label labelGeneralTalk: 子龙愿往", game.Show());
		}
	}

	// F7: with the skills skipped, a skill whose harm list names a unit not on the board still hits the rest and the fight ends
	[Fact]
	public void SkippedSkillWithAHarmTargetNotOnTheBoard()
	{
		using (Game game = new Game())
		{
			PlayerFightResponse f = Fight(game, "黄巾", Server.Enemies(1));
			// Object 99 is on no board cell, so every skill's harm list names a unit the view
			// cannot find.
			f.FightActionList.Where(a => a.SkillID > 0).ToList().ForEach(a => a.HarmTargetList.Add(new HarmTargetResponse { TargetObjectID = 99 }));
			game.Server.Push(f);
			game.Do("wait 2", "FightView OnOnclickSpeed", "FightView OnOnclickSpeed", "FightView OnSkipSkill", "wait 15");
			Assert.Contains("FightResultOperationScript scene 60013", game.Show());
		}
	}

	// F7: a hit that leaves a group of three soldiers 40% of its hp leaves one soldier standing in each of nine groups
	[Fact]
	public void AHitKillsTheSoldiersItsHarmTakes()
	{
		using (Game game = new Game())
		{
			// Nine enemies, one per slot 0 to 8, each with 1000 of 1000 hp. Their ids run from
			// 9001 to 9009.
			var them = Enumerable.Range(0, 9).Select(i => new Fighter { Id = 9001 + i, Name = "黄巾兵", Icon = 1102, Slot = (byte)i, Soldier = 2, Power = 1, Hp = 1000, MaxHp = 1000 }).ToList();
			PlayerFightResponse f = Fight(game, "黄巾", them);
			f.IsSucc = false;
			// Each enemy gets one hit of 600, leaving 400 of 1000 hp (40%). Three soldiers times
			// 0.4 leaves one standing per group.
			f.FightActionList = them.Select(t => new FightActionResponse { AttackerObjectID = 1, TargetObjectID = t.Id, HarmTargetList = new System.Collections.Generic.List<HarmTargetResponse> { new HarmTargetResponse { TargetObjectID = t.Id, DamageHp = -600 } } }).ToList();
			game.Server.Push(f);
			game.Do("wait 2", "FightView OnOnclickSpeed", "FightView OnOnclickSpeed", "wait 20");
			Assert.Contains("FightResultOperationScript scene 60013", game.Show());
			// Only lines that are exactly the item name are counted: nine soldiers, one per group.
			Assert.Equal(9, game.Show().Split('\n').Count(l => l == "SigleSoliderItem"));
		}
	}

	// F8: a lost hero-dungeon fight offers generals; fighting again with one puts it on the player's side
	[Fact]
	public void FightAgainWithABorrowedGeneral()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			// Every general's hp is cut to 10 so the hero-dungeon fight is lost and the borrow
			// offer appears.
			lock (game.Server.State) Me(game).Generals.ForEach(g => g.AdvProp.MaxHp = 10);
			game.Do("MainUI OnFunction 60022", "wait 3", "DungeonNormalItemScript OnClick", "wait 3", "FightView OnResult", "wait 3");
			Assert.Contains("label labelGeneralTalk: 周仓愿助主公一战", game.Show());
			// Operation 4 must borrow the general with id 8 and put it on the player's side of the
			// new fight.
			game.Do("FightRequesGeneralHelpScript OnOperation 4", "wait 3");
			Assert.Contains(game.Received<BossDungeonRequest>(), r => r.Type == 2 && r.Borrow_general_id == 8);
			Assert.Contains(game.Server.State.Fights.Last().AttackerFriend.Values, f => f.Role_name == "周仓");
			Assert.Contains("FightView scene 50106", game.Show());
		}
	}

	// no fight without a general on the board
	[Fact]
	public void NoBloodBattleFightWithAnEmptyBoard()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 90103", "Pve3FightView OnFight", "wait 1");
			// No fight may be recorded by the server, not only hidden on screen.
			Assert.Empty(game.Server.State.Fights);
			Assert.DoesNotContain("FightView scene 50106", game.Show());
		}
	}
}
