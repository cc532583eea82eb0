using System.Collections.Generic;
using System.Linq;
using com.think.messages;
using Xunit;

// F1–F6, F9: the seeded player is in province 3 (司隶) with its first point (301) cleared
public class DungeonsTests
{
	// entered, with the dungeon progress given, and the province's map opened
	static Game Start(Dictionary<int, int> beaten = null, params int[] claimed)
	{
		// Progress is written before EnterGame so the login already carries it. Wait(4) lets the
		// map load.
		Game game = new Game();
		GameServer.Player p = game.Server.State.Players[0];
		// claimed is applied only together with beaten. An empty claimed list then clears the
		// seeded claims.
		if (beaten != null) { p.DgBeaten = beaten; p.DgClaimed = claimed.ToList(); }
		game.EnterGame();
		game.Do("MainUI OnFunction 60220");
		game.Wait(4);
		return game;
	}

	/// <summary>
	/// 4 beaten generals make a point cleared. ClearPoint starts 303 at 3, and its one fight clears
	/// it.
	/// </summary>
	static Dictionary<int, int> AllCleared() { return new Dictionary<int, int> { { 301, 4 }, { 302, 4 }, { 303, 4 } }; }

	// F1: the province's points, the current point's generals, forces and tokens; a token bought with gold
	[Fact]
	public void ProvinceMapShowsItsPointsAndBuysAToken()
	{
		using (Game game = Start())
		{
			string map = game.Show();
			Assert.Contains("label labelMapName: 司", map);
			Assert.Contains("label labelPointName: 营寨", map);
			Assert.Contains("label labelPointInfo: 通关上一关卡后解锁", map);
			Assert.Contains("label labelJunLing: 8/10", map);
			Assert.Contains("label labelName: 黄巾兵", map);
			game.Do("DungeonMapViewScript OnBuyToken");
			Assert.Contains("label labelJunLing: 9/10", game.Show());
			// One token costs 10 gold: 8/10 becomes 9/10 and 500 becomes 490.
			Assert.Equal(490, game.Server.State.Players[0].Props["gold"]);
		}
	}

	// F2: the boss's drop shows its item; the current general is fought (the fight scene comes up, its exp levels up); the boss's card fights a general not reached yet: refused
	[Fact]
	public void FightTheCurrentGeneral()
	{
		using (Game game = Start())
		{
			game.Do("DungeonItem OnSelection");
			Assert.Contains("ItemDetailViewScript scene 60008\n  label labelName: 小还丹", game.Show());
			game.Do("DungeonEnemy OnDetail");
			Assert.Contains("label labelMonsterInfo: 张梁", game.Show());
			game.Do("MonsterInfomationViewer OnFight");
			// The boss's card asks for a general not yet reached, so point 302 stays at 0 beaten.
			Assert.Equal(0, game.Server.State.Players[0].DgBeaten.GetValueOrDefault(302));
			game.Server.State.Players[0].Props["exp"] = 990;
			game.Do("DungeonEnemy OnSelection");
			game.Wait(2);
			Assert.Contains(game.Received<RpgDungeonRequest>(), r => r.Type == 2 && r.General_id == 3021);
			Assert.Contains("targetLabel: 黄巾兵", game.Show());
			Assert.Equal(1, game.Server.State.Players[0].DgBeaten[302]);
			// The fight spends one token: 8 becomes 7.
			Assert.Equal(7, game.Server.State.Players[0].Props["token"]);
			Assert.Equal(13, game.Server.State.Players[0].Props["playerLevel"]);
		}
	}

	// F2: a point's list naming two boxes: the boss's details list each box's rewards once
	[Fact]
	public void DetailsListEachBoxOnce()
	{
		using (Game game = Start(AllCleared(), 301, 302, 303))
		{
			ResourceListResponse res = new ResourceListResponse { ListResponse = new List<ResourceResponse> { new ResourceResponse { Type = 2, Resource = "铜钱", Num = 1000 } } };
			List<DungeonGeneralResponse> generals = Enumerable.Range(1, 4).Select(k => new DungeonGeneralResponse { General_id = 3010 + k, DungeonGeneralModelResponse = new DungeonGeneralModelResponse { General_id = 3010 + k, GeneralName = "张角", IsCanFight = k == 1, IsCurrentDungeonGeneral = k == 1 } }).ToList();
			List<AwardBoxRensponse> boxes = new List<AwardBoxRensponse> { new AwardBoxRensponse { Award_id = 301, ResourceList = res }, new AwardBoxRensponse { Award_id = 302, ResourceList = res } };
			// Both boxes carry the same +1000 copper, so a repeated box would show as a third
			// line.
			game.Server.Push(new DungeonGeneralListResponse { DungeonID = 3, DungeonMapID = 301, DungeonName = "山道", DungeonGeneralResponseList = generals, AwardBoxList = new AwardBoxListRensponse { AwardBoxRensponseList = boxes } });
			game.Do("wait 1", "DungeonEnemy OnDetail");
			// Splitting on the label gives one more piece than there are matches, so 3 pieces mean
			// 2 boxes.
			Assert.Equal(2, game.Show().Split("labelNum: +1000").Length - 1);
		}
	}

	// without tokens the map refuses to fight
	[Fact]
	public void NoFightWithoutTokens()
	{
		using (Game game = new Game())
		{
			// Set before entering, so the map starts with no tokens at all.
			game.Server.State.Players[0].Props["token"] = 0;
			game.EnterGame();
			game.Do("MainUI OnFunction 60220");
			game.Wait(4);
			game.Do("DungeonEnemy OnSelection");
			game.Wait(2);
			Assert.DoesNotContain(game.Received<RpgDungeonRequest>(), r => r.Type == 2);
			Assert.DoesNotContain("FightView", game.Show());
		}
	}

	// F3: the dice reels stop, their faces are paid; the rock-paper-scissors round ends won, lost or drawn and replayed
	[Fact]
	public void DiceAndMoraEvents()
	{
		using (Game game = Start(new Dictionary<int, int> { { 301, 4 }, { 302, 1 } }, 301))
		{
			game.Do("DungeonEnemy OnSelection", "wait 1", "FightEventViewScript OnStartDiceEvent");
			game.Wait(15);
			RpgDungeonRequest dice = game.Received<RpgDungeonRequest>().Single(r => r.Type == 5);
			Assert.Equal(1, dice.Event_award >> 24);
			// The finished event counts as beating the general: 302 goes from 1 to 2.
			Assert.Equal(2, game.Server.State.Players[0].DgBeaten[302]);
			Assert.DoesNotContain("FightEventViewScript", game.Show());
			game.Do("DungeonEnemy OnSelection", "wait 2", "FightEventMoraViewScript OnMore 1");
			game.Wait(30);
			// The round is random, so both outcomes pass: a reported result with top byte 2, or
			// the replayed draw (Type 4).
			Assert.Contains(game.Received<RpgDungeonRequest>(), r => r.General_id == 3023 && (r.Type == 5 && r.Event_award >> 24 == 2 || r.Type == 4));
		}
	}

	// F4: a cleared point offers its sweep: five sweeps spend five tokens, list their spoils and level up
	[Fact]
	public void ClearedPointSweeps()
	{
		using (Game game = Start(AllCleared(), 301, 302, 303))
		{
			Assert.Contains("label labelInfo: 张角", game.Show());
			// 700 exp is close enough to a level that five sweeps' exp lifts level 12 to 13.
			game.Server.State.Players[0].Props["exp"] = 700;
			game.Do("DungeonThrough OnFunction 1", "DungeonAutoFightViewScript OnAutoFight 2");
			// The full-bag warning must be confirmed before the sweeps run.
			Assert.Contains("背包快满", game.Show());
			game.Do("DialogViewScript OnApply");
			game.Wait(5);
			string sweep = game.Show();
			Assert.Contains("第[FFFF00]5[-]次扫荡战绩", sweep);
			Assert.Contains("获得铜钱:400", sweep);
			// Five sweeps take the seeded 8 tokens down to 3.
			Assert.Equal(3, game.Server.State.Players[0].Props["token"]);
			Assert.Equal(13, game.Server.State.Players[0].Props["playerLevel"]);
		}
	}

	// F4: more sweeps than tokens: the reduced count, once confirmed, sweeps as one run that a second tap can't restart
	[Fact]
	public void SweepReducedToTheTokens()
	{
		using (Game game = new Game())
		{
			GameServer.Player p = game.Server.State.Players[0];
			p.DgBeaten = AllCleared(); p.DgClaimed = new List<int> { 301, 302, 303 }; p.Props["token"] = 9;
			game.EnterGame();
			game.Do("MainUI OnFunction 60220", "wait 4", "DungeonThrough OnFunction 1", "DungeonAutoFightViewScript OnAutoFight 3", "DialogViewScript OnApply");
			Assert.Contains("你拥有军令只能扫荡9次", game.Show());
			// The second tap half a second later must not start another run. The ninth record and
			// 0 tokens (9 − 9) show a single run.
			game.Do("DialogViewScript OnApply", "wait 0.5", "DungeonAutoFightViewScript OnAutoFight 1");
			game.Wait(5);
			Assert.Contains("第[FFFF00]9[-]次扫荡战绩", game.Show());
			Assert.Equal(0, p.Props["token"]);
		}
	}

	// F9: a cleared point's box shows its rewards and is claimed into the properties once
	[Fact]
	public void PointBoxIsClaimed()
	{
		using (Game game = Start(AllCleared()))
		{
			game.Do("DungeonMapViewScript GetAward");
			Assert.Contains("label labelNum: +1000", game.Show());
			game.Do("RewardViewer OnGetReward");
			game.Wait(4);
			GameServer.Player p = game.Server.State.Players[0];
			Assert.Equal(510, p.Props["gold"]);
			// The point's box id is recorded as claimed, so it can't be claimed twice.
			Assert.Contains(301, p.DgClaimed);
			Assert.DoesNotContain("RewardViewer", game.Show());
		}
	}

	// a point's last general won: the result offers its box and, on the map, the province box waits to be claimed
	static Game ClearPoint(Dictionary<int, int> beaten)
	{
		Game game = new Game();
		game.Server.State.Players[0].DgBeaten = beaten;
		game.Server.State.Players[0].Answered = true;
		game.EnterGame();
		game.Do("MainUI OnFunction 60220", "wait 4", "DungeonEnemy OnSelection");
		// 60 seconds lets the whole fight play out before the result is closed.
		game.Wait(60);
		game.Do("FightResultItem _OnBack", "wait 3");
		return game;
	}

	// F1/F9: the province's last point: its box, then the province box, claimed without hurry
	[Fact]
	public void ClearingTheLastPointOpensTheBoxes()
	{
		using (Game game = ClearPoint(new Dictionary<int, int> { { 301, 4 }, { 302, 4 }, { 303, 3 } }))
		{
			Assert.Contains("label labelNum: +1000", game.Show());
			// Ten seconds pass between the two claims to show the province box doesn't expire.
			game.Do("RewardViewer OnGetReward", "wait 10", "PointListScript OnReward");
			Assert.Contains("SSSView", game.Show());
			game.Wait(4);
			GameServer.Player p = game.Server.State.Players[0];
			// 301 was claimed before this test. 303 (the point's box) and 304 (the province box)
			// follow in the order claimed.
			Assert.Equal(new[] { 301, 303, 304 }, p.DgClaimed);
			// Unlike an inner point (next test), the province's last point announces no hero
			// level.
			Assert.DoesNotContain("你现在可以挑战精英", game.Show());
		}
	}

	// F4/F5, B1: a point inside the province unlocks its boss's hero level, announced over the map; the tracked task
	// (通关营寨) is finished and handed in, and the tracker moves on
	[Fact]
	public void ClearingAPointUnlocksItsHero()
	{
		using (Game game = ClearPoint(new Dictionary<int, int> { { 301, 4 }, { 302, 3 } }))
		{
			game.Do("RewardViewer OnGetReward");
			game.Wait(4);
			Assert.Contains("你现在可以挑战精英张梁了！", game.Show());
			game.Do("MainUI OnTask");
			// The tracked task 1002 is handed in on opening the task view. The tracker then names
			// 桃园之约.
			Assert.Contains(game.Received<QuestRequest>(), r => r.Type == 1 && r.QuestID == 1002);
			Assert.Contains("label labelTaskName: 桃园之约", game.Show());
		}
	}

	// F5: the hero dungeon lists the bosses of cleared points, fights one, sweeps, resets (a boss sent without its details keeps its place) and shows its drops
	[Fact]
	public void HeroDungeon()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 60022");
			game.Wait(3);
			string list = game.Show();
			Assert.Contains("label dungeonTitleName: 精英·黄巾之乱", list);
			Assert.Contains("label labelName: 张角", list);
			game.Do("HerolLevelView UpAutoFight", "DungeonAutoFight_HeroViewScript OnAutoFight");
			game.Wait(3);
			Assert.Contains("获得将魂10", game.Show());
			Assert.Contains(3014, game.Server.State.Players[0].DgHero);
			game.Do("DungeonAutoFight_HeroViewScript OnBack", "HerolLevelView OnResetDungeonList");
			game.Wait(2);
			// The reset empties the swept bosses and costs 20 gold: 500 becomes 480.
			Assert.Empty(game.Server.State.Players[0].DgHero);
			Assert.Equal(480, game.Server.State.Players[0].Props["gold"]);
			// This boss comes with only its id; the details must still show its drops.
			game.Server.Push(new BossDungeonGeneralResponse { General_id = 3014 });
			game.Do("HerolLevelView OnInfomation");
			Assert.Contains("label labelContent: 掉落：将魂、装备", game.Show());
		}
	}

	// F6: the old dungeon map shows the current map's points and pages (no further than the conquer map's provinces); the drawn map then draws the paged-to province
	[Fact]
	public void OldDungeonMapPages()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 61013");
			game.Wait(2);
			Assert.Contains("label DungeonName: 征战第3州", game.Show());
			// Next stops at province 3, the last on the conquer map, so the step back lands on
			// province 2.
			game.Do("DungeonViewScript OnPressNext", "wait 2", "DungeonViewScript OnPressPrefor");
			game.Wait(2);
			Assert.Contains("label DungeonName: 征战第2州", game.Show());
			// 61014 draws the province the old map was paged to, 2, not the current 3.
			game.Do("DungeonViewScript OnTianXia", "wait 2", "MainUI OnFunction 61014");
			game.Wait(2);
			string map = game.Show();
			Assert.Contains("label labelDungeonName: 征战第2州", map);
			Assert.Contains("DungeonCity", map);
		}
	}

	// F6: a point opened from the old dungeon map lists its generals on 60006, and its current general is fought
	[Fact]
	public void OldDungeonMapOpensAPoint()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 61013");
			game.Wait(2);
			// The second point (.1) is 营寨. Its current general, 3021, is the first of point 302.
			game.Do("DungeonInfoScript.1 OnClick");
			game.Wait(2);
			Assert.Contains("label dungeonTitleName: 营寨", game.Show());
			game.Do("DungeonNormalItemScript.0 OnClick");
			game.Wait(2);
			Assert.Contains(game.Received<RpgDungeonRequest>(), r => r.Type == 2 && r.General_id == 3021);
			Assert.Equal(1, game.Server.State.Players[0].DgBeaten[302]);
		}
	}
}
