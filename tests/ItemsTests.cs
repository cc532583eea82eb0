using System.Linq;
using System.Text.RegularExpressions;
using com.think.messages;
using Xunit;

public class ItemsTests
{
	/// <summary>
	/// Matches whole lines only (^ and $ under Multiline), so a component's own line counts but a
	/// label line that merely contains its name does not. The text goes into the pattern as it is;
	/// callers pass plain names and labels.
	/// </summary>
	static int Count(string screen, string line) { return Regex.Matches(screen, "^" + line + "$", RegexOptions.Multiline).Count; }

	/// <summary>
	/// First throws if player 10001 is missing, so the test fails at once.
	/// </summary>
	static GameServer.Player Me(Game game) { return game.Server.State.Players.First(p => p.Id == 10001); }

	// the bag, with 关羽 picked: cells 0-5 his body, 6-7 the two extra cells, 8.. the bag's 48
	static Game Bag()
	{
		Game game = new Game();
		game.EnterGame();
		game.Do("MainUI OnFunction 60007", "GeneralListItemViewScript.0 OnClick");
		return game;
	}

	// E1: the bag from the stand-in in cells; a pill can't be worn; drag the sword onto 关羽 (his attributes rise) and
	// his armour back into the bag; open two locked cells for gold; sort; the weapons tab shows only 关羽's sword; 张飞 wears nothing,
	// nor after an update of 关羽's sword; dismissing 张飞 takes him off the page
	[Fact]
	public void Backpack()
	{
		using (Game game = Bag())
		{
			// The pill can't be worn. The request still leaves (Type 4, instance 1), but the bag
			// keeps its five items.
			game.Do("drag PackageItemDataViewScript.0 PackageItemCellViewScript.0");
			Assert.Contains(game.Received<PackageOperationRequest>(), r => r.Type == 4 && r.InstanceID == 1);
			Assert.Equal(5, Count(game.Show(), "PackageItemDataViewScript"));
			game.Do("drag PackageItemDataViewScript.0 PackageItemCellViewScript.0");
			Assert.Contains("label labelWL: 103", game.Show());
			Assert.Contains("label labelBL: 3300", game.Show());
			// Cell 12 lies in the bag's range (8 and up), so this takes the armour off, and
			// labelBL drops from 3300 to 3100.
			game.Do("drag PackageItemDataViewScript.2 PackageItemCellViewScript.12");
			Assert.Contains("label labelBL: 3100", game.Show());
			// GeneralID 0 marks an item no general wears.
			Assert.Equal(0, Me(game).Bag.Single(b => b.ItemId == 20001).GeneralID);
			// Cell 17 is locked, and opening it costs gold: 500 down to 480.
			game.Do("PackageItemCellViewScript.17 OnClick");
			Assert.Contains("label labelGold: 480", game.Show());
			Assert.Equal(10, Me(game).BagOpen);
			game.Do("PackageViewScript Arrangement", "PackageViewScript OnSwitchPackage 2");
			Assert.Contains(game.Received<PackageOperationRequest>(), r => r.Type == 8);
			// The weapons tab lists a single item, 关羽's sword.
			Assert.Equal(1, Count(game.Show(), "PackageItemDataViewScript"));
			game.Do("PackageViewScript OnSwitchPackage 1");
			Assert.Equal(5, Count(game.Show(), "PackageItemDataViewScript"));
			game.Do("GeneralListItemViewScript.1 OnClick");
			Assert.Equal(4, Count(game.Show(), "PackageItemDataViewScript"));
			// Single throws unless exactly one bag item has GeneralID 1. The wait lets the push
			// arrive before the page is counted again.
			game.Server.Push(Me(game).Bag.Single(b => b.GeneralID == 1));
			game.Wait(0.5f);
			Assert.Equal(4, Count(game.Show(), "PackageItemDataViewScript"));
			// IsRecruit false with General_id 2 dismisses 张飞.
			game.Server.Push(new RecruitGeneralResponse { IsSuccess = true, IsRecruit = false, General_id = 2 });
			game.Do("wait 3");
			// The text spans a component line and its indented label, so it fails only while 张飞's
			// own list entry is shown.
			Assert.DoesNotContain("GeneralListItemViewScript\n  label labelName: 张飞", game.Show());
		}
	}

	// E2: 60008 shows an item and its actions; use ×10 spends ten pills for stamina, selling the sword brings its price
	[Fact]
	public void ItemDetailUseAndSell()
	{
		using (Game game = Bag())
		{
			game.Do("PackageItemDataViewScript.0 OnClick");
			string detail = game.Show();
			Assert.Contains("label labelName: 小还丹", detail);
			Assert.Contains("label labelButton2: 使用十次", detail);
			// Op 8 is the use-ten-times button named in labelButton2.
			game.Do("ItemDetailViewScript OnItemOp 8");
			Assert.Equal(2, Me(game).Bag.Single(b => b.ItemId == 30001).Nums);
			Assert.Equal(180, Me(game).Props["forces"]);
			// Selling the sword raises money from 86000 to 86200, a price of 200. The wait covers
			// the reply.
			game.Do("PackageItemDataViewScript.1 OnClick", "ItemDetailViewScript OnItemOp 4");
			game.Wait(1);
			Assert.Contains("label labelMoney: 86200", game.Show());
			Assert.DoesNotContain(Me(game).Bag, b => b.ItemId == 10001);
		}
	}

	// E2/E1: 60008 takes 关羽's armour off; his empty weapon cell auto-buys one for money and wears it;
	// its upgrade opens 60020 on it once 关羽 is picked
	[Fact]
	public void ItemDetailUnequipAutoBuyUpgrade()
	{
		using (Game game = Bag())
		{
			game.Do("PackageItemDataViewScript.4 OnClick", "ItemDetailViewScript OnItemOp 3");
			Assert.Contains("label labelBL: 3000", game.Show());
			// Cell 0 is the empty weapon cell. The dialog's apply buys one: money goes from 86000
			// down to 85000.
			game.Do("PackageItemCellViewScript.0 OnClick", "DialogViewScript OnApply");
			Assert.Contains("label labelWL: 101", game.Show());
			Assert.Equal(85000, Me(game).Props["money"]);
			// 60020 names the weapon only after 关羽 is picked in its general list.
			game.Do("PackageItemDataViewScript.5 OnClick", "ItemDetailViewScript OnItemOp 5", "GeneralListItemViewScript.0 OnClick");
			Assert.Contains("label labelName: 初级武器", game.Show());
		}
	}

	// E3: a goods of the shop, its quantity panel, ten bought for gold into the bag; more than the bag holds, or too dear a buy, is refused
	[Fact]
	public void ShopQuantity()
	{
		using (Game game = Bag())
		{
			game.Do("PackageViewScript OnShop", "ShopViewScript OnGoods 0", "ItemDetailViewScript OnItemOp 6");
			Assert.Contains("label mShopPrice2: 200", game.Show());
			// Ten cost 200 gold, taking gold from 500 to 300.
			game.Do("ShopNumBuyPanelScript BuyTenShop");
			Assert.Contains("label labelGold: 300", game.Show());
			Assert.Equal(10, Me(game).Bag.Single(b => b.ItemId == 30002).Nums);
			// This buys goods from another menu. The bag has no room for ten, so the buy is
			// refused and money stays at 86000.
			game.Do("ShopViewScript OnMenu 2", "ShopViewScript OnGoods 0", "ItemDetailViewScript OnItemOp 6", "ShopNumBuyPanelScript BuyTenShop");
			Assert.Contains("背包已满", game.Show());
			Assert.Equal(86000, Me(game).Props["money"]);
			// Set on the server's state, so that a single item costs more than is held.
			Me(game).Props["money"] = 4000;
			game.Do("ShopViewScript OnGoods 0", "ItemDetailViewScript OnItemOp 6", "ShopNumBuyPanelScript BuyOneShop");
			Assert.Contains("铜钱不足", game.Show());
			Assert.DoesNotContain(Me(game).Bag, b => b.ItemId == 10003);
		}
	}
	// E4: the bag's equipment, the sword picked and enhanced: level, attributes (with a tip of the rise) and cost rise, money is spent;
	// five more stop at the 西市's level 3
	[Fact]
	public void EquipmentEnhancement()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 60015", "IntensifyViewScript OnActivatePackage", "IntensifyEquipUpdateScript OnSelect 0", "IntensifyViewScript OnIntensify 1");
			// Polls for up to 30 × 0.1 s = 3 s, since the rise tip shows only after the reply.
			for (int i = 0; i < 30 && !game.Show().Contains("label label: [00ff00]武力 + 1"); i++) game.Wait(0.1f);
			string screen = game.Show();
			Assert.Contains("label label: [00ff00]武力 + 1", screen);
			Assert.Contains("label labelAttribute: 武力:6 生命:110 强化费用:750", screen);
			// The first enhancement cost 500 (86000 to 85500), and the next will cost 750.
			Assert.Contains("label labelMoney: 85500", screen);
			// Five are asked for, but the level stops at 3.
			game.Do("IntensifyViewScript OnIntensify 5");
			game.Wait(2);
			Assert.Contains("label labelLevel: Lv.3", game.Show());
			Assert.Contains("label labelLimit: 西市等级不足", game.Show());
		}
	}

	// E6: the knowledge list; an upgrade spends exploit and shows the level; 60011 the details; beyond the level
	// of the building of type 5 it is refused
	[Fact]
	public void KnowledgeUpgrade()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 60009", "KnowledgeItemScript.0 OnUpgrade");
			string screen = game.Show();
			Assert.Contains("label label_exploit: 1000", screen);
			// The two spaces of indent match only labels directly under a component, counting the
			// two level-1 lines.
			Assert.Equal(2, Count(screen, "  label labelLevel: 1"));
			game.Do("KnowledgeItemScript.0 OnInfomation");
			Assert.Contains("label labels: 武将攻击+2%", game.Show());
			game.Do("KnowledgeInfoViewScript OnBack", "KnowledgeItemScript.0 OnUpgrade");
			Assert.Contains("科技等级不能超过将军府等级", game.Show());
			// The refused upgrade spent no exploit.
			Assert.Equal(1000, Me(game).Props["exploit"]);
		}
	}
	// E7: patrol with the merchant met (money spent, an ordnance found, the next merchant met and told), sell the find,
	// auto-patrol fills the bag with five, summon a merchant for gold
	[Fact]
	public void OrdnancePatrol()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			// Patrolling spent 1000, taking money from 86000 to 85000.
			game.Do("MainUI OnFunction 60040", "WeiPaiViewScript OnPressWeiPaiOperation 2");
			string screen = game.Show();
			Assert.Contains("label labelMoney: 85000", screen);
			Assert.Contains("label labelName: 西域胡商", screen);
			Assert.Contains("label label: 你碰到西域胡商", screen);
			game.Do("WeiPaiItemInfo_G_Script OnClick");
			Assert.Contains("label label: 获得金钱:800", game.Show());
			// The find sells for 800, taking money from 85000 to 85800.
			Assert.Contains("label labelMoney: 85800", game.Show());
			game.Do("WeiPaiViewScript OnPressAutoWeiPai", "WeiPaiViewScript OnPressWeiPaiOperation 2");
			game.Wait(1);
			Assert.Equal(5, Count(game.Show(), "WeiPaiItemInfo_G_Script"));
			game.Do("WeiPaiViewScript OnPressZhaoHuan");
			Assert.Contains("label labelName: 江南富商", game.Show());
			// Summoning spends 20 gold, taking it from 500 to 480.
			Assert.Contains("label labelGold: 480", game.Show());
		}
	}

	// E8: the exchange list and the fragments; a card bought for 20 fragments goes to the ordnance bag, a second is refused
	[Fact]
	public void OrdnanceExchange()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 60049");
			Assert.Equal(1, Count(game.Show(), "WeiPaiDuiHuanScript"));
			Assert.Contains("label labelOrdnanceFragments: 30", game.Show());
			game.Do("WeiPaiDuiHuanScript OnExchange");
			Assert.Contains("label labelOrdnanceFragments: 10", game.Show());
			Assert.Contains(Me(game).Ordnance, o => o.OrdnanceDetail.Exclusive_general == "张飞");
			// A card costs 20 fragments (30 down to 10), so with 10 left the second is refused.
			game.Do("WeiPaiDuiHuanScript OnExchange");
			Assert.Contains("残卡不足", game.Show());
		}
	}

	// E9: the treasury (60120) shows its resources and log; gathering the copper brings its money and a log line;
	// plundering the grain goes to the map (50114) with its HUD and fights the rival the log names
	[Fact]
	public void Treasury()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 60120");
			Assert.Contains("label labelResourceSum: 1500", game.Show());
			Assert.Contains("label labelText: 曹孟德掠夺铜钱300", game.Show());
			game.Do("GuoKuItemView.0 OnGather");
			Assert.Contains("label labelText: 收取铜钱1500", game.Show());
			Assert.Contains("label labelResourceSum: 0", game.Show());
			// The 1500 copper gathered takes money from 86000 to 87500.
			Assert.Equal(87500, Me(game).Props["money"]);
			game.Do("GuoKuItemView.1 OnGather", "GuoKuItemView.1 OnAttack");
			// For resource type 2 only the Type 1 request leaves; a Type 2 one must not.
			Assert.Contains(game.Received<PlayerTreasuryRequest>(), r => r.Type == 1 && r.Resource_type == 2);
			Assert.DoesNotContain(game.Received<PlayerTreasuryRequest>(), r => r.Type == 2 && r.Resource_type == 2);
			Assert.DoesNotContain("GuoKuItemView", game.Show());
			// MainUI sits on a line by itself, meaning the HUD is back in place of the treasury.
			Assert.Contains("\nMainUI\n", game.Show());
			game.Wait(2);
			Assert.Contains("label targetLabel: 曹孟德", game.Show());
		}
	}

	// E5: 60020 on the bag's sword shows its material's count; synthesis spends one and makes 精钢剑;
	// the general's armour has no recipe and shows no material; the material's details lead to where it drops (60022)
	[Fact]
	public void Production()
	{
		using (Game game = new Game())
		{
			game.EnterGame();
			game.Do("MainUI OnFunction 60020", "ProductionViewScript OnActivatePackage", "IntensifyEquipUpdateScript OnSelect 0");
			Assert.Contains("label labelMaterialNums: 2", game.Show());
			// Synthesis uses one of the two materials. Afterwards the server's bag holds exactly
			// one 40001.
			game.Do("ProductionItemInfoScript OnSynthesize");
			game.Wait(2);
			Assert.Contains("label labelName: 精钢剑", game.Show());
			Assert.Contains("label labelMaterialNums: 1", game.Show());
			Assert.Equal(1, Me(game).Bag.Single(b => b.ItemId == 40001).Nums);
			// Picking the general switches to his armour, which has no recipe.
			game.Do("GeneralListItemViewScript.0 OnClick", "ProductionItemInfoScript OnMaterial 0");
			Assert.Contains("label labelName: 皮甲", game.Show());
			Assert.DoesNotContain("labelMaterialNums", game.Show());
			Assert.DoesNotContain("ProductionItemMateriaDetailScript", game.Show());
			game.Do("ProductionViewScript OnActivatePackage", "IntensifyEquipUpdateScript OnSelect 0", "ProductionItemInfoScript OnMaterial 0");
			Assert.Contains("label labelAttributes: 玄铁", game.Show());
			game.Do("ProductionItemMateriaDetailScript OnToView");
			Assert.Contains("HerolLevelView", game.Show());
		}
	}
}
