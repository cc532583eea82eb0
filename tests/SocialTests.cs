using com.think.messages;
using GameServer;
using Xunit;

public class SocialTests
{
	/// <summary>
	/// Find returns null when no player has the id.
	/// </summary>
	static Player Me(Game game) { return game.Server.State.Players.Find(p => p.Id == 10001); }

	// entered, with the chat open on its world channel
	static void WorldChat(Game game)
	{
		game.EnterGame();
		game.Do("MainUI OnFunction 90101", "FrameWorkViewScript SetNavipaneIndex 0");
	}

	// C1: a line with a face is said on the world channel and comes back; its speaker's menu adds him as a friend;
	// a trumpet line shows on its channel and in its banner.
	[Fact]
	public void ChatOnTheWorldChannel()
	{
		using (Game game = new Game())
		{
			// Set before entering, so the player may speak.
			Me(game).Props["playerLevel"] = 15;
			WorldChat(game);
			Assert.Contains("labelContent: 孙仲谋：天下英雄谁敌手？", game.Show());
			// An empty submit sends nothing. The menu's function 1 adds the speaker as a friend,
			// which is checked on tab 2 below.
			game.Do("ChatView OnSubmit", "ChatItemView OnActivate", "ChatMenuView OnFunction 1");
			Assert.Empty(game.Received<ChatRequest>());
			// The face appends its character to the typed text.
			game.Do("ChatView input 曹刘", "ChatView OnFace", "ChatFaceItemView OnActivate", "ChatView OnSubmit");
			Assert.Contains(game.Received<ChatRequest>(), r => r.Type == 1 && r.Content == "曹刘酃");
			string screen = game.Show();
			Assert.Contains("labelContent: 刘玄德：曹刘酃", screen);
			Assert.Contains("labelChat: 刘玄德：曹刘酃", screen);
			// The input is cleared after sending.
			Assert.Contains("input input: \n", screen);
			game.Do("FrameWorkViewScript SetNavipaneIndex 2");
			Assert.Contains("labelName: 孙仲谋", game.Show());
			// Tab 3 is the trumpet channel, and its line also shows in the banner.
			game.Do("FrameWorkViewScript SetNavipaneIndex 3", "ChatView input 喇叭", "ChatView OnSubmit");
			screen = game.Show();
			Assert.Contains("labelContent: 刘玄德：喇叭", screen);
			Assert.Contains("TrumpetView\n  label labelDesc: 刘玄德：喇叭", screen);
		}
	}

	// C1: below level 15 nothing is said; levelled up to 15 the line goes.
	[Fact]
	public void ChatNeedsLevel15()
	{
		using (Game game = new Game())
		{
			WorldChat(game);
			game.Do("ChatView input 你好", "ChatView OnSubmit");
			Assert.Contains("labelDesc: 君主等级达到15级以后才能发言", game.Show());
			Assert.Empty(game.Received<ChatRequest>());
			// The 660 + 1300 + 1400 = 3360 exp takes the player from level 12 to 15. The refused
			// text stays in the input, so the submit below sends it unchanged.
			game.Server.AddExp(10001, 660 + 1300 + 1400);
			game.Wait(1);
			game.Do("ChatView OnSubmit");
			Assert.Contains(game.Received<ChatRequest>(), r => r.Content == "你好");
		}
	}

	// C2: a friend is added by name and shows in the friend list; an unknown name is refused.
	[Fact]
	public void AddAFriendByName()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 90101", "FriendScript OnAddFriend", "FriendAddView input 董卓", "FriendAddView OnSubmit");
			Assert.Contains("labelDesc: 该玩家不存在", game.Show());
			game.Do("FriendScript OnAddFriend", "FriendAddView input 孙仲谋", "FriendAddView OnSubmit");
			Assert.Contains("labelName: 孙仲谋", game.Show());
			Assert.Contains(Me(game).Friends, f => f.User_id == 10003);
		}
	}

	// C3, C6: taking a player out of the black list asks first; cancelled he stays, confirmed he goes.
	[Fact]
	public void RemoveFromTheBlackList()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 90101", "FriendScript OnBlackList", "FriendItem OnClick");
			Assert.Contains("labelDesc: 是否把该玩家从黑名单移除？", game.Show());
			// Cancel first, then confirm. Single proves the cancel sent nothing.
			game.Do("DialogViewScript OnCanel", "FriendItem OnClick", "DialogViewScript OnApply");
			Assert.Single(game.Received<FriendsRequest>(), r => r.Type == 8 && r.User_id == 10009);
			Assert.DoesNotContain("吕奉先", game.Show());
			Assert.Empty(Me(game).Blacks);
		}
	}

	// C4: a player follows 曹孟德, who is in the game on the chat's world tab: the request arrives in his friend chat and is accepted.
	[Fact]
	public void AcceptAFriendRequest()
	{
		using (Game game = new Game())
		{
			// Cleared so that 曹孟德 is no one's friend when the request is made.
			foreach (Player p in game.Server.State.Players) p.Friends.Clear();
			game.EnterGame();
			// A second client on the same server as game.
			using (Game cao = new Game(on: game))
			{
				cao.EnterGame("cao");
				cao.Do("MainUI OnFunction 90101", "FrameWorkViewScript SetNavipaneIndex 2", "FrameWorkViewScript SetNavipaneIndex 0");
				game.Do("MainUI OnFunction 90101", "FriendScript OnAddFriend", "FriendAddView input 曹孟德", "FriendAddView OnSubmit");
				// Gives the request time to reach 曹孟德's client.
				cao.Wait(1);
				cao.Do("FrameWorkViewScript SetNavipaneIndex 2");
				Assert.Contains("labelChat: 刘玄德请求加你为好友", cao.Show());
				cao.Do("FriendChatItem OnOperation 1");
				Assert.Contains(game.Server.State.Players.Find(p => p.Id == 10002).Friends, f => f.User_id == 10001);
				string screen = cao.Show();
				// Accepting removes the request's buttons.
				Assert.DoesNotContain("OnOperation", screen);
				Assert.Contains("labelName: 刘玄德", screen);
				// he has a whole player's properties: production and his country's view open
				cao.Do("MainUI OnFunction 60020", "ProductionViewScript OnActivatePackage", "MainUI OnFunction 90106");
			}
		}
	}

	// C5: a speaker's details, his general's equipment and ordnance; following him.
	[Fact]
	public void ViewAnotherPlayer()
	{
		using (Game game = new Game())
		{
			WorldChat(game);
			game.Do("ChatItemView OnActivate", "ChatMenuView OnFunction 5");
			string screen = game.Show();
			Assert.Contains("PlayerViewer scene 60085\n  label labelPlayerName: 孙仲谋", screen);
			Assert.Contains("labelPlayerLevel: Lv.20", screen);
			game.Do("GeneralListItemViewScript OnActivate true");
			Assert.Contains("GeneralAttributesScript\n  label labelName: 周泰", game.Show());
			game.Do("GeneralPackageItem OnActivate true");
			Assert.Contains("ItemDetailViewScript scene 60008", game.Show());
			game.Do("ItemDetailViewScript OnBack", "FrameWorkViewScript SetNavipaneIndex 1");
			Assert.Contains("labelGeneralName: 周泰", game.Show());
			// The equipment tab asked for general 6's details.
			Assert.Contains(game.Received<QueryPlayerDetailRequest>(), r => r.Type == 2 && r.General_id == 6);
			game.Do("PlayerDetailInfo Arrangement");
			Assert.Contains("labelGuanZhu: 已关注", game.Show());
		}
	}

	// C5: the ordnance tab first, then back to the details: the general's equipment is asked for and shows
	[Fact]
	public void ViewAnotherPlayerOrdnanceFirst()
	{
		using (Game game = new Game())
		{
			WorldChat(game);
			// The ordnance tab comes first, then back to the details; the equipment must still be
			// asked for.
			game.Do("ChatItemView OnActivate", "ChatMenuView OnFunction 5", "FrameWorkViewScript SetNavipaneIndex 1",
				"GeneralListItemViewScript OnActivate true", "FrameWorkViewScript SetNavipaneIndex 0");
			Assert.Contains("GeneralPackageItem", game.Show());
		}
	}

	// C6: entering shows the server's notice, then its system message (also on the chat's system tab); a trumpet and
	// a level-up come after, one after another.
	[Fact]
	public void NoticesComeOneAfterAnother()
	{
		using (Game game = new Game(notices: true))
		{
			game.EnterGame();
			// Queued before the first notice shows, so each one must wait its turn.
			game.Server.Chat(4, game.Server.State.Players.Find(p => p.Id == 10003), "孙仲谋：喇叭");
			// 700 exp passes the 660 needed for level 13.
			game.Server.AddExp(10001, 700);
			Assert.Contains("NoticeView\n  label labelDesc: 王者争霸报名开始，周六20:00开战", game.Show());
			Assert.DoesNotContain("MessageViewScript", game.Show());
			// After the wait, the notice gives way to the system message.
			game.Wait(6);
			Assert.Contains("MessageViewScript\n  label labelDesc: 欢迎来到三国，新手七日登录送好礼", game.Show());
			game.Do("MessageViewScript OnBack");
			Assert.Contains("TrumpetView\n  label labelDesc: 孙仲谋：喇叭", game.Show());
			game.Wait(5);
			Assert.Contains("LevelUpView\n  label labelLevel: Lv.13", game.Show());
			Assert.Contains("labelPlayerLevel: 13", game.Show());
			game.Do("MainUI OnFunction 90101", "FrameWorkViewScript SetNavipaneIndex 1");
			Assert.Contains("labelContent: 欢迎来到三国，新手七日登录送好礼", game.Show());
		}
	}
}
