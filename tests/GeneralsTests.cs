using System.Linq;
using com.think.messages;
using Xunit;

public class GeneralsTests
{
	/// <summary>
	/// The player is found by id, not by position in the list.
	/// </summary>
	static GameServer.Player Me(Game game) { return game.Server.State.Players.First(p => p.Id == 10001); }

	// each line, then a second for the stand-in's answer
	static void Do(Game game, params string[] lines)
	{
		// Each line waits one more second, for the server's answer.
		foreach (string l in lines) { game.Do(l); game.Wait(1); }
	}

	static Game Open(int function, params string[] lines)
	{
		Game game = new Game();
		game.EnterGame();
		game.Do("MainUI OnFunction " + function);
		game.Wait(2);
		// The lines run only after the screen has had two seconds to open.
		Do(game, lines);
		return game;
	}

	// D1: the stand-in's batch of five; refresh it for jade, turn the cards and shuffle, pick one, recruit it
	[Fact]
	public void RecruitAGeneral()
	{
		using (Game game = Open(60017, "GeneralRecruitViewScript GeneralsOperation 3"))
		{
			game.Wait(2);
			Assert.Contains("label labelYuShi: 20", game.Show());
			// Only lines that are exactly the item name are counted: five cards.
			Assert.Equal(5, game.Show().Split('\n').Count(l => l == "GeneralRecruitItemScript"));
			Do(game, "GeneralRecruitViewScript GeneralsOperation 2");
			game.Wait(2);
			Do(game, "GeneralRecruitItemScript.1 OnClick");
			game.Wait(3);
			Assert.Contains("button GeneralOperation 3", game.Show());
			Do(game, "GeneralRecruitViewScript GeneralOperation 3");
			Assert.Contains("label labelTeamNum: 3 / 8", game.Show());
			Assert.Equal(3, Me(game).Generals.Count);
		}
	}

	// D1: at level 12 (between the rule's first two levels) a picked elite general (赵云, the only one the stand-in can pick)
	// shines alone before the other cards turn
	[Fact]
	public void ElitePickShines()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			// Pool generals of type 2 or more and id above 2 are added to the offers before the
			// refresh.
			Me(game).Offers.AddRange(game.Server.State.Pool.Where(g => g.General_type >= 2 && g.General_id > 2));
			game.Do("MainUI OnFunction 60017");
			game.Wait(2);
			Do(game, "GeneralRecruitViewScript GeneralsOperation 2");
			game.Wait(2);
			// After the shuffle, only offers of type 5 or more remain, so the click picks from
			// those.
			Me(game).Offers.RemoveAll(g => g.General_type < 5);
			game.Do("GeneralRecruitItemScript.0 OnClick");
			game.Wait(0.5f);
			// A name label directly under a card means the card is turned. At half a second only
			// the picked one is, and after two more seconds all five are.
			Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(game.Show(), "GeneralRecruitItemScript\n  label labelName: ").Count);
			Assert.Contains("label labelName: 赵云", game.Show());
			game.Wait(2);
			Assert.Equal(5, System.Text.RegularExpressions.Regex.Matches(game.Show(), "GeneralRecruitItemScript\n  label labelName: ").Count);
		}
	}

	// D1: the picked general dismissed for souls
	[Fact]
	public void DismissThePickedGeneralForSouls()
	{
		using (Game game = Open(60017, "GeneralRecruitViewScript GeneralsOperation 2"))
		{
			game.Wait(2);
			Do(game, "GeneralRecruitItemScript.0 OnClick");
			game.Wait(3);
			GeneralResponse g = game.Server.State.Pool.First(x => x.General_id == Me(game).Picked);
			Do(game, "GeneralRecruitViewScript GeneralOperation 4");
			// Souls for a dismissal are 60 plus 10 per general type, e.g. type 2 gives 80 of 200.
			Assert.Contains("label labelJiangHun: " + (60 + g.General_type * 10) + "/200", game.Show());
		}
	}

	// D1 rules: a refresh needs the jade; the stand-in refuses a recruit past the team size
	[Fact]
	public void RefreshAndRecruitRefused()
	{
		using (Game game = Open(60017))
		{
			// Five jade is too little for a refresh.
			Me(game).Props["recruit_money"] = 5;
			// A team size of 2 equals the generals already held, so the recruit must be refused.
			Me(game).Props["recruitGeneralSize"] = 2;
			game.Do("GeneralRecruitViewScript GeneralsOperation 3");
			Assert.Contains("label labelDesc: 玉石不足", game.Show());
			Do(game, "GeneralRecruitViewScript GeneralsOperation 2");
			game.Wait(2);
			Do(game, "GeneralRecruitItemScript.0 OnClick");
			game.Wait(3);
			game.Do("GeneralRecruitViewScript GeneralOperation 3");
			Assert.Contains("label labelDesc: 武将数量已达上限", game.Show());
			Assert.Equal(2, Me(game).Generals.Count);
		}
	}

	// D2: the exchange list of tab 1 grouped by price; 廖化 exchanged for 30 souls joins the team; 魏延 needs level 15
	[Fact]
	public void ExchangeSoulsForAGeneral()
	{
		using (Game game = Open(60017, "GeneralRecruitViewScript GeneralsOperation 1"))
		{
			game.Wait(1);
			string screen = game.Show();
			Assert.Contains("label labelTip: 20将魂", screen);
			Assert.Contains("label labelTip: 50将魂", screen);
			Do(game, "RecruitItemViewScript.1 OnRecruit");
			Assert.Contains("label labelPrestige: 30", game.Show());
			Assert.Contains("label labelGroupInfo: 3/8", game.Show());
			game.Do("RecruitItemViewScript.2 OnRecruit");
			Assert.Contains("label labelDesc: 爵位不够", game.Show());
		}
	}

	// D3: 关羽's trial: feat spent, his stage moves on
	[Fact]
	public void TrainAGeneral()
	{
		using (Game game = Open(60016, "GeneralListItemViewScript.0 OnClick", "ShiLianViewScript OnSpurt 1"))
		{
			game.Wait(3);
			Assert.Contains("label labelGold: 200", game.Show());
			Assert.Contains("label labelName: 大成", game.Show());
			// The trial raises the general's max hp to 3400.
			Assert.Equal(3400, Me(game).Generals[0].AdvProp.MaxHp);
		}
	}

	// D4: 关羽's title and the next; promoted once, refused the next (power below the target)
	[Fact]
	public void PromoteAGeneral()
	{
		using (Game game = Open(60003, "GeneralListItemViewScript.0 OnClick"))
		{
			Assert.Contains("label labelInvestiture: 都尉", game.Show());
			Assert.Contains("label labelGeneralAttribute: 98/90", game.Show());
			Do(game, "InvestitureViewSript OnOperation 1");
			Assert.Contains("label labelInvestiture: 偏将军", game.Show());
			Assert.Contains("label labelGeneralAttribute: 103/100", game.Show());
			Me(game).Generals[0].BaseProp.Power = 110;
			Do(game, "InvestitureViewSript OnOperation 1");
			Assert.Equal("偏将军", Me(game).Generals[0].InvestitureName);
		}
	}

	// D5: 关羽's secret books: each used raises his power potential, the last leaves none; two of the next volume exchanged for gold; the
	// last volume is locked until its dungeon
	[Fact]
	public void SecretBooks()
	{
		using (Game game = Open(60003, "GeneralListItemViewScript.0 OnClick", "InvestitureViewSript OnOperation 2"))
		{
			game.Wait(1);
			Do(game, "MiJiItemScript OnSceleItem 1");
			// Each book adds 5 to a potential of 20, so two books reach 10 / 20.
			Assert.Contains("label attribute: 5 / 20", game.Show());
			Assert.Contains("label general_attribute: 103", game.Show());
			Do(game, "MiJiItemScript OnSceleItem 1");
			Assert.Contains("label attribute: 10 / 20", game.Show());
			Assert.DoesNotContain("label labelItems: X1", game.Show());
			Do(game, "MiJiItemScript OnSceleItem 2", "KeyboardViewScript OnInputNum 3", "KeyboardViewScript OnInputNum 12");
			Assert.Contains("label labelGold: 460", game.Show());
			Assert.Equal(2, Me(game).Bag.Single(b => b.ItemId == 2012).Nums);
			game.Do("MiJiItemScript OnSceleItem 3");
			Assert.Contains("label labelDesc: 您必须挑战完第二十关才能兑换武略下卷", game.Show());
		}
	}

	// D6: the formation; 关羽 dragged to cell 0, then swapped with 张飞; 张飞 off the formation, then dismissed; the last stays
	[Fact]
	public void Formation()
	{
		using (Game game = Open(60005, "drag GeneralListItemViewScript.0 MatrixItemViewScript.0"))
		{
			// Cell 0 is the first formation cell.
			Assert.Equal(0, Me(game).Generals[0].Cell);
			Do(game, "GeneralListItemViewScript.0 OnClick", "MatrixItemViewScript.0 OnClick");
			Assert.Equal(1, Me(game).Generals[0].Cell);
			Assert.Equal(0, Me(game).Generals[1].Cell);
			Do(game, "GeneralListItemViewScript.0 OnClick");
			Assert.Contains("label tacticsName: 断喝", game.Show());
			Do(game, "MatrixViewScript OnArrage");
			// Cell 255 marks a general taken off the formation.
			Assert.Equal(255, Me(game).Generals[1].Cell);
			Do(game, "GeneralListItemViewScript.0 OnClick", "MatrixViewScript OnArrage");
			Assert.Single(Me(game).Generals);
			Assert.DoesNotContain("label labelName: 张飞", game.Show());
			// Dismissal sends the operation for general 2 with IsRecruit false.
			Assert.Contains(game.Received<GeneralsOperationRequest>(), r => r.General_id == 2 && !r.IsRecruit);
			Do(game, "GeneralListItemViewScript.0 OnClick", "MatrixViewScript OnArrage");
			Assert.Contains("label label: 最后一个武将不能下阵", game.Show());
		}
	}

	// D7: 关羽's attribute screen from the formation; the unique-skill tree and a point lit with war soul
	[Fact]
	public void AttributesAndUniqueSkills()
	{
		using (Game game = Open(60005, "GeneralListItemViewScript.0 OnClick", "MatrixViewScript OnGeneralAttribute"))
		{
			Assert.Contains("label labelBL: 3200", game.Show());
			Assert.Contains("label labelSkill: 青龙斩", game.Show());
			Do(game, "GeneralAttributeViewScript OnBack", "MatrixViewScript OnBack", "MainUI OnFunction 60010");
			game.Wait(1);
			Assert.Contains("label labelNeed: 需要龙魂10", game.Show());
			Do(game, "UniqueSkillPoint.0 OnSelection");
			Assert.DoesNotContain("label labelNeed: 需要龙魂10", game.Show());
			// The point spends exactly the 10 war soul it asked for.
			Assert.Equal(10, Me(game).AdamWar);
		}
	}

	// D4: 关羽's training screen opened from his title screen
	[Fact]
	public void TrainingFromTitles()
	{
		using (Game game = Open(60003, "GeneralListItemViewScript.0 OnClick", "InvestitureViewSript OnOperation 3"))
			Assert.Contains("CultureViewScript scene 60004\n  label labelName: 关羽", game.Show());
	}
}
