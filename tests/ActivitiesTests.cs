using System.Linq;
using com.think.messages;
using Xunit;

public class ActivitiesTests
{
	/// <summary>
	/// Reads the first seeded player's property straight from the server state.
	/// </summary>
	static long Prop(Game game, string name) { return game.Server.State.Players[0].Props[name]; }

	// F10: the lobby's teams; join one and leave; create one, recruit twice, kick the last, fight; invite in the activity lobby
	[Fact]
	public void TeamDungeon()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 61017");
			Assert.Contains("label labelPlayerNum: 人数：2 / 3", game.Show());
			game.Do("PropleListItemScript OnPressTaskOperation");
			string s = game.Show();
			// Joining raises the count from 2 to 3 of 3. The player's own row then offers 退出.
			Assert.Contains("label labelPlayerNum: 人数：3 / 3", s);
			Assert.Contains("label labelName: 刘玄德\n  label labelLv: Lv.12\n  label labelButton: 退出", s);
			game.Do("PropleListInfoScript ClertPlayer");
			Assert.Contains("label labelPlayerNum: 人数：2 / 3", game.Show());
			// The first ClertPlayer after creating recruits, and so does the second. The captain
			// then sees 踢出 on the other rows.
			game.Do("PropleTeamListScript OnCreateTeam", "PropleCreateViewScript OnCreate 1", "PropleListInfoScript ClertPlayer", "PropleListInfoScript ClertPlayer");
			s = game.Show();
			Assert.Contains("label labelName: 吕奉先\n  label labelLv: Lv.16\n  label labelButton: 踢出", s);
			Assert.Contains("label labelDungeonName: 黄巾之乱", s);
			game.Do("PropleListInfoScript ClertPlayer");
			Assert.DoesNotContain("吕奉先", game.Show());
			game.Do("PropleTeamListScript OnFight");
			game.Wait(1);
			Assert.Contains("FightView scene 50106", game.Show());
			// One request per step above, in this order: the lobby, join, leave, create, two
			// recruits, the kick and the fight.
			Assert.Equal(new[] { 0, 2, 4, 1, 5, 5, 6, 7 }, game.Received<PersonsDungeonRequest>().Select(r => (int)r.Type));
			Assert.Single(game.Server.State.Teams);
		}
	}

	// F10: in the activity lobby the captain invites players through world chat
	[Fact]
	public void TeamDungeonInvite()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 61018", "PropleTeamListScript OnCreateTeam", "PropleCreateViewScript OnCreate 2", "PropleTeamListScript OnInvite");
			Assert.Contains("label labelDungeonName: 虎牢关\n  label labelDuiZhang: 队长：刘玄德", game.Show());
			// The invitation is a world chat message (Type 1) with a fixed text naming the
			// captain.
			Assert.Contains(game.Received<ChatRequest>(), r => r.Type == 1 && r.Content == "刘玄德发起多人副本战！快来参加。");
		}
	}

	// F10 rule: a full team can't be joined, though its row still offers the button
	[Fact]
	public void FullTeamRefusesToJoin()
	{
		using (Game game = new Game())
		{
			// The seeded team had 2 of 3 members, so this one more fills it.
			game.Server.State.Teams[0].Members.Add(new PersonsDungeonPlayersResponse { User_id = 10003, User_name = "孙仲谋", Level = 13 });
			game.EnterGame();
			game.Do("MainUI OnFunction 61017", "PropleListItemScript OnPressTaskOperation");
			string s = game.Show();
			Assert.Contains("label labelJiaRu: 人满", s);
			Assert.Contains("队伍已满", s);
		}
	}

	// a new character of newbie's on server n of the list (none: the one offered, 2服, where the King War is at its bracket)
	static GameServer.Player NewCharacter(Game game, int n = -1)
	{
		game.ToLogin();
		game.Do("FastGameScript OnToLogin 1", "StartGameScript inputUserName newbie", "StartGameScript inputPassWord 123456", "StartGameScript OnLogin", "wait 1");
		// Without n the offered server is entered. Otherwise the ".n" suffix presses the nth item
		// of the server list.
		game.Do(n < 0 ? new[] { "ServerScript OnToGame" } : new[] { "ServerScript OnToServerList", "wait 1", "ServerViewScript OnOpenList", "ServerItemInfoScript." + n + " OnSend" });
		game.Do("CreatePlayerViewScript labelName 袁公路", "CreatePlayerViewScript OnCreatePlayer", "wait 2");
		// Null if no character of that name was made.
		return game.Server.State.Players.Find(p => p.Name == "袁公路");
	}

	// F12: on 1服 the King War is at its sign-up (the HUD shows its activity hint): sign up; on 2服 it is at the bracket: a new character there bets on
	// an open match, sees the bet, then a finished match's logs and its replay
	[Fact]
	public void KingWarSignUpAndBet()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			// The newlines make the script name match only on a line of its own.
			Assert.Contains("\nActiviteItemScript\n", game.Show());
			game.Do("MainUI OnFunction 61007");
			Assert.Contains("label labelTip2: 周六19:00报名截止，20:00开战", game.Show());
			game.Do("KingSignUpViewScript OnKingOperation 1");
			Assert.Contains("label labelSignUp: 已报名", game.Show());
		}
		using (Game game = new Game())
		{
			GameServer.Player me = NewCharacter(game);
			game.Do("MainUI OnFunction 61007", "KingWarRankItemScript OnFight", "KingWarBetViewScript OnBetOperation 1", "KingWarBetViewScript OnBetOperation 5", "KingWarBetViewScript OnBetOperation 9");
			Assert.Contains("label labelTargetName: 袁本初\n  label labelButtonName: 已下注", game.Show());
			Assert.Equal(0, me.Props["money"]);
			game.Do("KingWarRankViewScript OnOperation 4");
			Assert.Contains("label labelKingSignUpReward: 吕奉先 VS 袁本初：押袁本初 铜钱10000", game.Show());
			game.Do("KingWarInfoViewScript OnBack", "KingWarRankViewScript OnOperation 6");
			game.Wait(1);
			game.Do("KingWarRankItemScript OnFight");
			game.Wait(1);
			string s = game.Show();
			Assert.Contains("KingWarFightLogViewScript scene 60116", s);
			Assert.Contains("label LabelChangCi: 天榜 第2场\n  label LabelDuiShou: 袁本初 VS 孙仲谋", s);
			game.Do("KingItemFightLogScript OnFight");
			Assert.Single(game.Received<InquiresFightRequest>());
		}
	}

	// F12 rules: a sign-up once the war has begun answers 已开战; a stake above the player's money is refused and
	// nothing is spent
	[Fact]
	public void KingWarRefusals()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 61007");
			// The stage changes after the view is open, so only the sign-up request meets the
			// begun war.
			game.Server.State.King[1].Stage = 1;
			game.Do("KingSignUpViewScript OnKingOperation 1");
			Assert.Contains("label labelSignUp: 已开战", game.Show());
		}
		using (Game game = new Game())
		{
			GameServer.Player me = NewCharacter(game);
			game.Do("MainUI OnFunction 61007", "KingWarRankItemScript OnFight", "KingWarBetViewScript OnBetOperation 2", "KingWarBetViewScript OnBetOperation 9");
			string s = game.Show();
			Assert.Contains("铜钱不足", s);
			Assert.Contains("label labelButtonName: 下注", s);
			// The refused stake leaves the new character's 10000 copper untouched.
			Assert.Equal(10000, me.Props["money"]);
		}
	}

	// F12: on 4服 the war is over: the champion, whom one can view; worship once; the
	// history of kings
	[Fact]
	public void KingWarChampionAndHistory()
	{
		using (Game game = new Game())
		{
			GameServer.Player me = NewCharacter(game, 3);
			game.Do("MainUI OnFunction 61007");
			Assert.Contains("label labelChampionName: 吕奉先", game.Show());
			game.Do("KingChampionViewScript OnOperation 1");
			string s = game.Show();
			Assert.Contains("label labelMb1Num: 膜拜人数：13", s);
			Assert.Contains("label labelButton: 已膜拜", s);
			Assert.Equal(11000, me.Props["money"]);
			game.Do("KingChampionViewScript OnOperation 3");
			Assert.Contains("label labelHistory: 1:吕奉先", game.Show());
			game.Do("KingHistoryViewScript OnBack", "KingChampionViewScript OnOperation 5");
			Assert.Contains("PlayerViewer scene 60085\n  label labelPlayerName: 吕奉先", game.Show());
		}
	}

	// G1: the activity degree, tasks and chests; claim the reached chest; none left to claim; a chest's rewards; go to a task
	[Fact]
	public void DailyActivity()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 61004");
			string s = game.Show();
			Assert.Contains("label labelActivityData: 30", s);
			Assert.Contains("label labelName: 征战天下\n  label labelTime: \n  label labelNumber: 3/3\n  label labelVitality: 活跃度+20", s);
			game.Do("DialySceneView OnLingJiang");
			Assert.Contains("label labelType: 已领取", game.Show());
			Assert.Equal(91000, Prop(game, "money"));
			game.Do("DialySceneView OnLingJiang");
			// The only reached chest is already claimed, so the second claim finds none.
			Assert.Contains("活跃度不足，没有可领取的宝箱", game.Show());
			game.Do("DialyAward OnActivateAward");
			Assert.Contains("label labelDetail: 元宝+50", game.Show());
			game.Do("DialyViewItem OnActive");
			Assert.Contains("KingSignUpViewScript scene 61007\n  label labelTitle: 第2届王者争霸", game.Show());
		}
	}

	// G2: the first-recharge tiers, unpaid (so the recharge button, not the claim); paging; the older gift page
	[Fact]
	public void FirstRecharge()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnRecharge", "FirstVipViewScript2 MovePage 1");
			string s = game.Show();
			Assert.Contains("label mLblGold: 0 / 10", s);
			Assert.Contains("label mLblAwardNames: 元宝", s);
			Assert.Contains("label mLblWujiangDesc: 赵云，字子龙", s);
			Assert.Contains("label mLblGold: 0 / 500", s);
			// Opening the first-recharge view is expected to ask for its pages with Type 0.
			Assert.Contains(game.Received<PayAwardRequest>(), r => r.Type == 0);
			game.Do("MainUI OnFunction 61005");
			Assert.Contains("label labelRecharge: 立刻充值", game.Show());
		}
	}

	// G2: the story button asks for the general's story (no pay refusal); a claim the server sees while unpaid is refused
	[Fact]
	public void UnpaidClaimIsRefused()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			// Taken under the state's lock because the server reads these lists. With every award
			// marked GetState 1, the pushed list offers the claim while still unpaid.
			lock (game.Server.State) game.Server.State.PayAwards.ForEach(a => a.GetState = 1);
			game.Server.Push(new OpenPayAwardResponse { PageNum = 1, OpenPayAwardList = game.Server.State.PayAwards });
			game.Do("wait 1", "FirstVipItem.0 mBtnSkill 0");
			Assert.Contains(game.Received<PayAwardRequest>(), r => r.Type == 2 && r.GeneralId == 3);
			Assert.DoesNotContain("充值后才能领取", game.Show());
			game.Do("FirstVipViewScript2 mBtnGetAward");
			Assert.Contains(game.Received<PayAwardRequest>(), r => r.Type == 1 && r.AwardId == 1);
			Assert.Contains("充值后才能领取", game.Show());
		}
	}

	// G3: the activity quests; the finished one is claimed and leaves the list; an unfinished one can't be claimed;
	// the list is shown again after the bag has hidden it
	[Fact]
	public void WonderfulActivityQuests()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 61030");
			string s = game.Show();
			Assert.Contains("label labelActivityTitle: 桃园之约\n  label labelActivityInfo: 累计登录3天\n  label labelActivityReward: 元宝+50", s);
			Assert.Contains("label labelActivityName: 名将云集", s);
			// The bag (60007) hides the activity list. Opening 61030 again must show it before the
			// claim.
			game.Do("MainUI OnFunction 60007", "MainUI OnFunction 61030", "WonderfulActivityViewScript OnAcceptReward");
			s = game.Show();
			Assert.Contains("label labelActivityTitle: 名将云集", s);
			Assert.DoesNotContain("桃园之约", s);
			// 500 seeded gold plus the quest's 元宝+50 gives 550.
			Assert.Equal(550, Prop(game, "gold"));
			game.Do("WonderfulActivityViewScript OnAcceptReward");
			// The unfinished quest's claim never reaches the server: only the first claim went
			// out.
			Assert.Single(game.Received<QuestRequest>(), r => r.Type == 1);
		}
	}
}
