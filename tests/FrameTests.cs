using System.IO;
using com.think.messages;
using Xunit;

public class FrameTests
{
	// H1: a new character's guide: the story (StoryGuide), then the adviser's and the player's lines on 50003, then an
	// arrow at the bag button, which the bag button's click ends; each finished step is reported to the server, which resumes there next time.
	[Fact]
	public void NewPlayerGuide()
	{
		using (Game game = new Game())
		{
			game.ToLogin();
			game.Do("FastGameScript OnStart");
			game.Wait(1);
			// The new character's name shows up again in the adviser's first line.
			game.Do("ServerScript OnToGame", "CreatePlayerViewScript labelName 张翼德", "CreatePlayerViewScript OnCreatePlayer");
			game.Wait(3);
			Assert.Contains("GuideStoryView\n  label label: 第一章", game.Show());
			// The loop stops at the first screen without the story view. The bound of 9 keeps a
			// story that never closes from looping forever.
			for (int i = 0; i < 9 && game.Show().Contains("GuideStoryView"); i++) game.Do("GuideStoryView OnNext");
			string screen = game.Show();
			Assert.Contains("GuideSceneViewScript scene 50003", screen);
			Assert.Contains("label label: 主公张翼德，妾身貂蝉，愿助主公成就霸业！", screen);
			game.Do("GuideDialogView OnNext");
			Assert.Contains("label label: 好！先看看我的行囊。", game.Show());
			game.Do("GuideDialogView OnNext");
			screen = game.Show();
			Assert.DoesNotContain("GuideSceneViewScript", screen);
			Assert.Contains("label labelMsg: 点这里打开背包", screen);
			// The server holds 60007 here, the function the arrow points at, which the next line
			// opens.
			Assert.Equal(60007, game.Server.State.Players.Find(p => p.Name == "张翼德").Guide);
			game.Do("MainUI OnFunction 60007");
			Assert.Contains("PackageViewScript scene 60007", game.Show());
			screen = game.Show();
			Assert.DoesNotContain("点这里打开背包", screen);
			Assert.Contains("label labelMsg: 点这里查看武将", screen);
			Assert.Contains("IconMask", screen);
			game.Do("MainUI OnFunction 60003");
			screen = game.Show();
			Assert.DoesNotContain("IconMask", screen);
			Assert.Contains("label labelMessage: 铜钱不足时，可在城中征收。", screen);
			// The step moves to 1501 once the general screen is opened.
			Assert.Equal(1501, game.Server.State.Players.Find(p => p.Name == "张翼德").Guide);
			game.Do("GuideMoneyView OnNext");
			Assert.DoesNotContain("GuideMoneyView", game.Show());
			// Zero is stored once the last guide view has closed.
			Assert.Equal(0, game.Server.State.Players.Find(p => p.Name == "张翼德").Guide);
		}
	}

	// H1: the story guide: a chapter title and a picture typed out letter by letter (the first OnNext shows it
	// whole), then two plain story screens; the last one's OnNext starts the adviser's dialog, each step reported.
	[Fact]
	public void StoryGuide()
	{
		using (Game game = new Game())
		{
			// Setting the guide to 101 before entering makes the game open on the story.
			game.Server.State.Players[0].Guide = 101;
			game.EnterGame();
			Assert.Contains("GuideStoryView\n  label label: 第一章", game.Show());
			// The first OnNext finishes the typed-out title rather than going on to the next
			// screen.
			game.Do("GuideStoryView OnNext");
			Assert.Contains("label label: 第一章 乱世烽烟\n", game.Show());
			game.Do("GuideStoryView OnNext", "GuideStoryView OnNext");
			Assert.Contains("label label: 东汉末年，天下大乱，黄巾四起。\n", game.Show());
			game.Do("GuideStoryView OnNext");
			Assert.Contains("label label: 各路诸侯起兵讨贼，群雄逐鹿中原。", game.Show());
			// The server already holds 103 after the plain story screen.
			Assert.Equal(103, game.Server.State.Players[0].Guide);
			game.Do("GuideStoryView OnNext");
			Assert.Contains("label label: 主公亦于乱世之中聚兵起事。", game.Show());
			game.Do("GuideStoryView OnNext");
			Assert.Contains("GuideDialogView\n  label label: 主公刘玄德，妾身貂蝉", game.Show());
			Assert.DoesNotContain("GuideStoryView", game.Show());
			// The last OnNext reports 1001 and leaves the story for the dialog.
			Assert.Equal(1001, game.Server.State.Players[0].Guide);
		}
	}

	// H2: while the login waits for the server the loading lock is up; the answer takes it away.
	[Fact]
	public void LoadingLockUntilTheAnswer()
	{
		using (Game game = new Game())
		{
			game.ToLogin();
			game.Do("FastGameScript OnToLogin", "StartGameScript OnToLogin 1");
			// The lock must be showing before any account is typed.
			Assert.Contains("LoadingViewScript scene 50001", game.Show());
			game.Do("StartGameScript inputUserName test", "StartGameScript inputPassWord 123456", "StartGameScript OnLogin");
			string screen = game.Show();
			Assert.DoesNotContain("LoadingViewScript", screen);
			Assert.Contains("label serverName: 1服 桃园结义", screen);
		}
	}

	// H3: a screen opened over the login comes back off with OnBack; OnHelp shows the scene's help text; a tab shows its part.
	[Fact]
	public void NavigationAndHelp()
	{
		using (Game game = new Game())
		{
			game.ToLogin();
			game.Do("FastGameScript OnStart");
			game.Wait(1);
			game.Do("ServerScript OnToServerList");
			Assert.Contains("ServerViewScript scene 60030", game.Show());
			game.Do("ServerViewScript OnBack");
			string screen = game.Show();
			Assert.DoesNotContain("ServerViewScript", screen);
			Assert.Contains("label serverName:", screen);
			game.Do("LoginViewScript OnHelp");
			Assert.Contains("label labelHelp: 输入账号和密码登录，没有账号可先注册或快速开始游戏。", game.Show());
		}
		// A second game with fresh prefs checks the tab, apart from the login.
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MapUIItem.0 OnClickMapItemUI", "FrameWorkViewScript SetNavipaneIndex 1");
			Assert.Contains("label labels: 校场操练武将", game.Show());
		}
	}

	// H4: the login screen plays its music looped; the audio setting turned off keeps it silent.
	[Fact]
	public void MusicFollowsTheAudioSetting()
	{
		using (Game game = new Game())
		{
			game.ToLogin();
			Assert.Contains("audio 1 loop", game.Show());
		}
		string prefs = Path.GetTempFileName();
		// Each prefs line is a type, a key and a value separated by tabs. The file goes to the
		// game through UNITY_PLAYERPREFS.
		File.WriteAllText(prefs, "i\taudioSetting\t0\n");
		using (Game game = new Game(prefs))
		{
			game.ToLogin();
			Assert.DoesNotContain("audio ", game.Show());
		}
	}

	// H5: every screen gets its ResolutionAdapter.
	[Fact]
	public void ScreensAreAdapted()
	{
		using (Game game = new Game())
		{
			game.ToLogin();
			// ResolutionAdapter must follow the scene's labels without indentation, as a sibling
			// rather than a child.
			Assert.Contains("LoginViewScript scene 50101\n  label labelVersion: V2.2.0\n  label labelPort: \nResolutionAdapter", game.Show());
		}
	}
}
