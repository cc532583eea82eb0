using Xunit;

public class StartTests
{
	// A1: logo, the intro for a new player, then the login screen with its version and the new player's panel;
	// started again once a character exists, the logo goes straight to the login.
	[Fact]
	public void StartShowsTheIntroThenTheLoginScreen()
	{
		using (Game game = new Game())
		{
			// A new player gets the intro after the logo's 4 s.
			game.Wait(4);
			Assert.Contains("GuideMovieView", game.Show());
			game.Do("GuideMovieView OnSkip");
			game.Wait(1);
			string screen = game.Show();
			Assert.Contains("LoginViewScript scene 50101", screen);
			Assert.Contains("label labelVersion: V2.2.0", screen);
			Assert.Contains("FastGameScript", screen);
			// The client has already spoken to the server before anyone logs in.
			Assert.NotEmpty(game.Server.Received);
		}
	}

	// A2 then A7: log in with account and password, then enter the server's game: the map scene comes up;
	// started again, the logo goes straight to the login.
	[Fact]
	public void LogInAndEnterTheGame()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			Assert.Contains(game.Received<com.think.messages.LoginRequest>(), r => r.Type == 0 && r.UserName == "test");
			Assert.Contains("MapScene scene 50110", game.Show());
			// Restarted with a character now existing, so the intro is skipped.
			game.Restart();
			game.Wait(4);
			Assert.DoesNotContain("GuideMovieView", game.Show());
			Assert.Contains("LoginViewScript scene 50101", game.Show());
		}
	}
}
