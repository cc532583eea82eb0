using System;
using System.Linq;
using com.think.messages;
using Xunit;

public class AccountTests
{
	/// <summary>
	/// The name goes in first, then the password, then the login press. All three run in the order
	/// given to one Do call.
	/// </summary>
	static void Login(Game game, string user, string pass)
	{
		game.Do("StartGameScript inputUserName " + user, "StartGameScript inputPassWord " + pass, "StartGameScript OnLogin");
	}

	// the game started again on the same device, up to the login screen
	static void Restart(Game game)
	{
		// Wait(4) lets the start-up reach the login screen. The intro movie shows on some starts
		// only, so it is skipped only when present.
		game.Restart();
		game.Wait(4);
		if (game.Show().Contains("GuideMovieView")) game.Do("GuideMovieView OnSkip");
		game.Wait(1);
	}

	// A2: log in with account and password; the password hides and shows; the next start fills in the account.
	[Fact]
	public void LogInIsRemembered()
	{
		using (Game game = new Game())
		{
			game.ToLogin();
			game.Do("FastGameScript OnToLogin", "StartGameScript inputPassWord 123456", "StartGameScript OnActivate true");
			// With the toggle on, the six typed characters show as six asterisks. Turning it off
			// (next line) leaves the password readable before logging in.
			Assert.Contains("input inputPassWord: ******", game.Show());
			game.Do("StartGameScript OnActivate false");
			Login(game, "test", "123456");
			Assert.Contains("label serverName: 1服 桃园结义", game.Show());
			Restart(game);
			// The account name, not the password, is what the new start fills in.
			Assert.Contains("input inputUserName: test", game.Show());
		}
	}

	// A2, A5: a wrong password is refused with the server's message; after changing it only the new one logs in.
	[Fact]
	public void WrongPasswordIsRefusedAndChangingItWorks()
	{
		using (Game game = new Game())
		{
			game.ToLogin();
			game.Do("FastGameScript OnToLogin");
			Login(game, "newbie", "bad");
			Assert.Contains("label labelDesc: 用户名或密码错误", game.Show());
			// inputPassWord1 takes the old password and inputPassWord2 the new one.
			game.Do("StartGameScript OnToModifyPassword", "ModifyPasswordScript inputUserName newbie", "ModifyPasswordScript inputPassWord1 123456", "ModifyPasswordScript inputPassWord2 654321", "ModifyPasswordScript OnModifyPassword");
			game.Wait(1);
			// A successful change also logs in, so the server screen appears.
			Assert.Contains("label serverName:", game.Show());
			Restart(game);
			Login(game, "newbie", "123456");
			// Only the new password works after the restart.
			Assert.Contains("用户名或密码错误", game.Show());
			Login(game, "newbie", "654321");
			Assert.Contains("label serverName:", game.Show());
		}
	}

	// A3: a guest starts at once and is shown the server to enter.
	[Fact]
	public void GuestStart()
	{
		using (Game game = new Game())
		{
			game.ToLogin();
			game.Do("FastGameScript OnStart");
			game.Wait(1);
			Assert.Contains("label serverName: 2服 三顾茅庐", game.Show());
			// A guest login is expected to go out as LoginRequest Type 3.
			Assert.Contains(game.Received<LoginRequest>(), r => r.Type == 3);
		}
	}

	// A4: registering a new name logs in with it; the same name again is refused.
	[Fact]
	public void RegisterOnlyOnce()
	{
		using (Game game = new Game())
		{
			game.ToLogin();
			game.Do("FastGameScript OnToRegristration", "RegristrationScript inputUserName zilong", "RegristrationScript inputPassWord 777", "RegristrationScript OnRegistration");
			game.Wait(1);
			Assert.Contains("label serverName: 2服 三顾茅庐", game.Show());
			Restart(game);
			game.Do("StartGameScript OnToRegristration", "RegristrationScript inputUserName zilong", "RegristrationScript inputPassWord 1", "RegristrationScript OnRegistration");
			Assert.Contains("label labelDesc: 该账号已被注册", game.Show());
			// The refused second registration leaves the first password, 777, on the server.
			Assert.Equal("777", game.Server.State.FindAccount("zilong").Password);
		}
	}

	// A6, A7: the server list shows the servers; picking one without a character opens the create screen,
	// where a portrait and a name make the character and the map shows its name; it has a whole player's
	// properties and lists (production, the country view, the daily activities).
	[Fact]
	public void PickServerAndCreateCharacter()
	{
		using (Game game = new Game())
		{
			game.ToLogin();
			game.Do("FastGameScript OnToLogin");
			Login(game, "newbie", "123456");
			game.Do("ServerScript OnToServerList");
			game.Wait(1);
			game.Do("ServerViewScript OnOpenList");
			string list = game.Show();
			Assert.Contains("labelServerName: 2服 三顾茅庐", list);
			Assert.Contains("labelServerName: 1服 桃园结义", list);
			Assert.Contains("labelServerState: 维护", list);
			game.Do("ServerViewScript OnOpenList", "ServerItemInfoScript OnSend");
			Assert.Contains("CreatePlayerViewScript scene 50113", game.Show());
			game.Do("CreatePlayerViewScript labelName 无名", "CreatePlayerViewScript OnCreateName"); // the dice picks a new name
			game.Wait(2);
			Assert.DoesNotContain("label labelName: 无名", game.Show());
			game.Do("CreatePlayerViewScript OnSelectionPlayer 2", "CreatePlayerViewScript labelName 孙仲谋", "CreatePlayerViewScript OnCreatePlayer");
			game.Wait(2);
			Assert.Contains("label labelPlayerName: 孙仲谋", game.Show());
			Assert.Contains(game.Received<ServerRequest>(), r => r.Type == 2 && r.Server_id == 2 && r.Icon == 1 && r.Sex == 0);
			// These open production, its package, the country view and the daily activities. 征战天下
			// is one of the daily tasks.
			game.Do("MainUI OnFunction 60020", "ProductionViewScript OnActivatePackage", "MainUI OnFunction 90106", "MainUI OnFunction 61004");
			Assert.Contains("label labelName: 征战天下", game.Show());
		}
	}

	// A7 rule: a name already taken on that server is refused.
	[Fact]
	public void TakenNameIsRefused()
	{
		using (Game game = new Game())
		{
			// This is set before the client starts, so the login already sees only server 1 as
			// new. 刘玄德 is the seeded player's name.
			game.Server.State.Servers.ForEach(s => s.IsNew = s.Id == 1);
			game.ToLogin();
			game.Do("FastGameScript OnStart");
			game.Wait(1);
			game.Do("ServerScript OnToGame", "CreatePlayerViewScript labelName 刘玄德", "CreatePlayerViewScript OnCreatePlayer");
			Assert.Contains("label labelDesc: 该名字已被使用", game.Show());
			// After the refusal the create screen stays open to try another name.
			Assert.Contains("CreatePlayerViewScript scene 50113", game.Show());
		}
	}

	// A8: a gift code typed on the exchange screen is answered by the server and its award given; a second use is refused.
	[Fact]
	public void GiftCode()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 61010", "SerialNumberViewScript labelSerialNumber TK888", "SerialNumberViewScript OnAccept");
			Assert.Contains("兑换成功，获得元宝x100", game.Show());
			// 500 seeded gold plus the 100 from the code gives 600.
			Assert.Contains("label labelGold: 600", game.Show());
			game.Wait(2);
			game.Do("MainUI OnFunction 61010", "SerialNumberViewScript labelSerialNumber TK888", "SerialNumberViewScript OnAccept");
			Assert.Contains("该兑换码已使用", game.Show());
		}
	}

	// A9: a lost connection brings the dialog; confirming it goes back to the login, where logging in works again,
	// with nothing left of the account before (曹孟德 has none of 刘玄德's generals)
	[Fact]
	public void ReconnectAfterLostConnection()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Server.Drop();
			game.Wait(6);
			Assert.Contains("label labelDesc: 主公,咱的网络不给力,请重新登录", game.Show());
			game.Do("DialogViewScript OnApply");
			game.Wait(1);
			Assert.Contains("LoginViewScript scene 50101", game.Show());
			Login(game, "cao", "123456");
			game.Do("ServerScript OnToGame");
			game.Wait(2);
			Assert.Contains("MapScene scene 50110", game.Show());
			game.Do("MainUI OnFunction 60007");
			Assert.DoesNotContain("关羽", game.Show());
		}
	}

	// A10: the publisher SDK's login button only waits for the SDK: the stand-in logs nobody in.
	[Fact]
	public void SdkLoginDoesNothingByItself()
	{
		using (Game game = new Game())
		{
			game.ToLogin();
			game.Do("FastGameScript OnToLogin", "StartGameScript OnToLogin 1");
			Assert.Contains("LoadingViewScript scene 50001", game.Show());
			// After six seconds the loading screen is gone, yet no login request was sent.
			game.Wait(6);
			Assert.DoesNotContain("LoadingViewScript", game.Show());
			Assert.Empty(game.Received<LoginRequest>());
		}
	}

	// A11: leaving the game offers tomorrow's rewards; the one chosen goes with the exit request.
	[Fact]
	public void ExitChoosingTomorrowsReward()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("SceneManager LoadExitView");
			string exit = game.Show();
			Assert.Contains("ExitViewScript scene 60103", exit);
			Assert.Contains("label labelName: 军令", exit);
			game.Do("ExitAwardItem OnActivate true", "ExitViewScript OnExit");
			game.Wait(1);
			// The one toggled award is expected to go out as award id 3.
			Assert.Equal(new[] { 3 }, game.Received<ExitGameRequest>().Single().AwardIds);
		}
	}

	// A12: a client older than the required version gets the update notice instead of logging in; 更新 closes it, 退出 quits.
	[Fact]
	public void OldClientMustUpdate()
	{
		// The variable is process-wide. It is set before the Game is made so the start-up reads
		// it, and cleared in finally so later games don't see 9.0.
		Environment.SetEnvironmentVariable("TK_MIN_APK_VERSION", "9.0");
		try
		{
			using (Game game = new Game())
			{
				game.ToLogin();
				game.Do("FastGameScript OnStart");
				Assert.Contains("label mlblTitle: 更新至9.0", game.Show());
				game.Do("UpdateNoticeScript mBtnUpdate");
				Assert.DoesNotContain("UpdateNoticeScript", game.Show());
				// A second login attempt brings the notice back; this time cancelling quits
				// instead of logging in.
				game.Do("FastGameScript OnToLogin", "StartGameScript OnLogin", "UpdateNoticeScript mBtnCancle");
				Assert.True(game.HasQuit);
				Assert.Empty(game.Received<LoginRequest>());
			}
		}
		finally { Environment.SetEnvironmentVariable("TK_MIN_APK_VERSION", null); }
	}
}
