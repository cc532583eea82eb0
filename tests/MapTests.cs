using com.think.messages;
using Xunit;

public class MapTests
{
	/// <summary>
	/// Enters the game and returns the first screen, for tests that check it at once.
	/// </summary>
	static string Entered(Game game) { game.EnterGame(); return game.Show(); }

	// B1: the header from the stand-in's player; handing in the tracked task pays money into the header; kill ranking
	[Fact]
	public void HudShowsThePlayerAndHandsInTheTask()
	{
		using (Game game = new Game())
		{
			// Set before entering, so the tracked task is already finished when the HUD first
			// shows it. UnfinishedTaskIsNotHandedIn covers the unset state.
			game.Server.State.Players[0].Tasks[0].QuestState = 2;
			string s = Entered(game);
			Assert.Contains("label labelPlayerName: 刘玄德\n  label labelPlayerLevel: 12\n  label labelVipLevel: 1", s);
			Assert.Contains("label labelMoney: 86000\n  label labelGold: 500", s);
			Assert.Contains("label labelTaskName: 攻占营寨", s);
			game.Do("MainUI OnTask", "MainUI ShowShaDi");
			// Handing in the task paid 1000, taking money from 86000 to 87000.
			Assert.Contains("label labelMoney: 87000", game.Show());
			Assert.Contains(game.Received<QuestRequest>(), r => r.Type == 1 && r.QuestID == 1002);
			Assert.Contains(game.Received<ClanRankingRequest>(), r => r.Type == 3);
		}
	}

	// B2: the conquer map's provinces, then the world map's regions through OnShili, and back
	[Fact]
	public void SwitchBetweenConquerAndWorldMaps()
	{
		using (Game game = new Game())
		{
			Assert.Contains("label labelName: 幽州", Entered(game));
			game.Do("MainUI OnShili");
			game.Wait(1);
			string s = game.Show();
			Assert.Contains("label labelName: 西凉", s);
			// The world map shows only regions; the conquer map's provinces are gone.
			Assert.DoesNotContain("青州", s);
			game.Do("MainUI OnShili");
			game.Wait(1);
			Assert.Contains("label labelName: 青州", game.Show());
		}
	}

	// B2: gestures reach the map: a swipe moves its camera, pinching out and in zooms to the world map and back
	[Fact]
	public void GesturesMoveAndZoomTheMap()
	{
		using (Game game = new Game())
		{
			Assert.Contains("camera (0.0, 0.0, 0.0) fov 11", Entered(game));
			game.Do("swipe 200 0");
			// A swipe of 200 moves the camera by -100 along x: half the distance, with the
			// opposite sign.
			Assert.Contains("camera (-100.0, ", game.Show());
			// Pinching out widens the field of view from 11 to 30 and switches to the world map.
			game.Do("pinch -1", "wait 1");
			string s = game.Show();
			Assert.Contains("fov 30", s);
			Assert.Contains("label labelName: 西凉", s);
			game.Do("pinch 1", "wait 1");
			Assert.Contains("label labelName: 青州", game.Show());
		}
	}

	// B3: a taken province has resources waiting: tapping it collects them into the header; when the collection's
	// cooldown ends, the HUD asks again and it has resources again
	[Fact]
	public void CollectAProvince()
	{
		using (Game game = new Game())
		{
			// A 1 s cooldown lets the 10 s wait pass it, so the second tap collects again.
			game.Server.State.CollectCD = 1;
			game.EnterGame();
			game.Do("MapUIItem.1 OnClickMapItemUI");
			// Each collection pays 5000: 86000 to 91000, then to 96000.
			Assert.Contains("label labelMoney: 91000", game.Show());
			// MapUIItem.1 stands for map 2.
			Assert.Contains(game.Received<WorldCollectRequest>(), r => r.Type == 0 && r.MapId == 2);
			game.Wait(10);
			game.Do("MapUIItem.1 OnClickMapItemUI");
			Assert.Contains("label labelMoney: 96000", game.Show());
		}
	}

	// B4: the current province opens its stronghold, a collected one its materials, the main city its buildings
	[Fact]
	public void OpenProvinces()
	{
		using (Game game = new Game())
		{
			// Map 2 is marked collected, so tapping it opens its materials instead of collecting.
			game.Server.State.Players[0].Collected.Add(2);
			game.EnterGame();
			game.Do("MapUIItem.2 OnClickMapItemUI");
			Assert.Contains("NewConquerMapViewScript scene 60059\n  label labelName: 青州\n  label labelBoss: 孔融", game.Show());
			game.Do("NewConquerMapViewScript OnBack", "MapUIItem.1 OnClickMapItemUI");
			Assert.Contains("MaterialCollectionViewScript scene 60031\n  label labelName: 冀州", game.Show());
			game.Do("MaterialCollectionViewScript OnBack", "MapUIItem.0 OnClickMapItemUI");
			Assert.Contains("BuildInfoViewScript scene 60002", game.Show());
		}
	}

	// B4: a province another player occupies (曹孟德's 冀州, under 刘玄德's banner) shows its plunder info; garrisoning
	// it against the occupant pays general souls
	[Fact]
	public void OccupiedProvinceAsksForPlunder()
	{
		using (Game game = new Game())
		{
			// Entered as the "cao" account, whose general souls are checked below.
			game.EnterGame("cao");
			game.Do("MapUIItem.1 OnClickMapItemUI");
			Assert.Contains(game.Received<NewPlunderRequest>(), r => r.Type == 6 && r.User_id == 10002 && r.MapId == 2);
			game.Wait(1);
			Assert.Contains("label labelJianghun2: 30将魂", game.Show());
			// The two-second wait lets the garrison's reply arrive.
			game.Do("FightPlunder Garrison 0", "wait 2");
			Assert.Contains(game.Received<NewPlunderRequest>(), r => r.Type == 3 && r.User_id == 10001 && r.MapId == 2);
			Assert.Equal(110, game.Server.State.Players.Find(p => p.Id == 10002).Props["general_soul"]);
			Assert.DoesNotContain("FightResultOperationScript", game.Show());
		}
	}

	// B5: the country view shows its time left (each country with its banner); a world region beyond the current one is locked
	[Fact]
	public void CountryViewAndLockedRegion()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 90106");
			Assert.Contains("label labelTime: 01:00:00", game.Show());
			Assert.Contains(game.Received<ClanRequest>(), r => r.Type == 0 && r.Clan == 1);
			// The second country tapped asks for Clan 3.
			game.Do("tap ConquerMapItem2.1", "tap ConquerMapItem2.2");
			Assert.Contains(game.Received<ClanRequest>(), r => r.Type == 0 && r.Clan == 3);
			// On the world map, the region past the current one is locked.
			game.Do("MainUI OnShili", "wait 1", "MapUIItem.1 OnClickMapItemUI");
			Assert.Contains("label labelDesc: 地图尚未解锁", game.Show());
		}
	}

	// B6: the challenge menu lists the functions open at the player's level and opens one
	[Fact]
	public void ChallengeMenuOpensAFunction()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 61002");
			string s = game.Show();
			Assert.Contains("label labelName: 英雄关卡", s);
			Assert.DoesNotContain("王者争霸", s);
			game.Do("ChallengleViewScript OnFunction 60022");
			s = game.Show();
			Assert.Contains("HerolLevelView scene 60022", s);
			Assert.DoesNotContain("ChallengleViewScript", s);
		}
	}

	// B7: the main city's buildings: upgrade the drill ground for its cost and build time, while it builds no other
	// upgrade (the busy builders in the cooldown list); the barracks fill the forces
	[Fact]
	public void UpgradeABuilding()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MapUIItem.0 OnClickMapItemUI", "BuildInfoViewScript OnSwitch 1");
			Assert.Contains("label label: 3", game.Show());
			Assert.Contains("label labels: 3分", game.Show());
			game.Do("BuildInfoViewScript OnUpgrade", "wait 1");
			string s = game.Show();
			Assert.Contains("label label: 4", s);
			// The upgrade cost 8000, taking money from 86000 to 78000.
			Assert.Contains("label labelMoney: 78000", s);
			game.Do("BuildInfoViewScript OnUpgrade");
			s = game.Show();
			// Only the first digit of the seconds is matched, since the build timer keeps ticking.
			Assert.Contains("label labelType: 建造\n  label labelTime: 00:02:5", s);
			Assert.Contains("label label: 没有空闲的民夫队", s);
			// Single proves the refused second upgrade sent nothing.
			Assert.Single(game.Received<PlayerCityRequest>(), r => r.Type == 1);
			game.Do("BuildInfoViewScript OnSwitch 3", "BuildInfoViewScript OnFunction 4001");
			Assert.Equal(100, game.Server.State.Players[0].Props["forces"]);
		}
	}

	// B7: a building the server adds after entering (the general's mansion) is kept and shows in the main city
	[Fact]
	public void NewBuildingArrives()
	{
		using (Game game = new Game())
		{
			GameServer.Player me = game.Server.State.Players[0];
			// Taken out before entering and pushed afterwards, so it arrives as a new building.
			ConstructResponse mansion = me.Cities.Find(c => c.ConstructType == 5);
			me.Cities.Remove(mansion);
			game.EnterGame();
			game.Server.Push(mansion);
			game.Do("MapUIItem.0 OnClickMapItemUI", "BuildInfoViewScript OnSwitch 4");
			Assert.Contains("label labelUpgradeName: 升级将军府", game.Show());
		}
	}

	// rules: a building can't pass the town hall, nor be upgraded without the money (no request is sent)
	[Fact]
	public void UpgradeLimits()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MapUIItem.0 OnClickMapItemUI", "BuildInfoViewScript OnSwitch 2");
			Assert.Contains("label labelLimit: 官府等级不足", game.Show());
			game.Do("BuildInfoViewScript OnSwitch 4", "BuildInfoViewScript OnUpgrade");
			Assert.Contains("label labelLimit: 铜钱不足", game.Show());
			// Neither refusal sends a request.
			Assert.Empty(game.Received<PlayerCityRequest>());
		}
	}

	// rule: the tracked task can't be handed in before it is finished: it opens the task list instead
	[Fact]
	public void UnfinishedTaskIsNotHandedIn()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnTask");
			// Without the finished state set, no hand-in request leaves.
			Assert.DoesNotContain(game.Received<QuestRequest>(), r => r.Type == 1);
		}
	}
}
