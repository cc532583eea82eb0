/*
 * Shows a shop tab and its goods. On start tab 0 is chosen, and choosing a tab requests its goods
 * by the tab's shopMenuType. The reply comes through Goods, which keeps the list and shows each
 * name with its price. Picking a goods opens its detail view as type 3 with this view attached.
 * OperationItem opens the amount panel, whose callback sends a type 1 store request for the chosen
 * number.
 */
using System;
using System.Collections.Generic;
using com.think.messages;

public class ShopViewScript : SceneViewer
{
	public UILabel labelMenu;
	public UILabel labelGoods;

	private List<BagResponse> goods = new List<BagResponse>();

	public List<BagResponse> Goods
	{
		set
		{
			goods = value;
			List<string> names = goods.ConvertAll(g => g.ItemDetail.GoodsName + " " + g.ItemDetail.Price);
			// Joined by commas, as "Sword 100,Shield 80"; an empty list shows nothing.
			labelGoods.text = string.Join(",", names.ToArray());
		}
	}

	protected override void _OnStart()
	{
		base._OnStart();
		OnMenu(0);
	}

	// a tab of ShopMenuConfig
	private void OnMenu(int index)
	{
		ShopManager.ShopMenu menu = ShopManager.instance.ShopMenuConfigValue.shopMenuList[index];
		labelMenu.text = menu.shopMenuName;
		// Type 0 with num 0; the tab's shopMenuType goes in the instanceID field.
		RequestFactory.SendStoreRequest(0, menu.shopMenuType, 0);
	}

	// a goods of the tab: its details, with the buy button
	private void OnGoods(int index)
	{
		ItemDetailViewScript view = SceneManager.loadScene<ItemDetailViewScript>(60008);
		if (view != null)
		{
			view.ShopView = this;
			view.Type = 3;
			// index must fall within goods, which stays empty until Goods is set.
			view.ItemDetail = goods[index].ItemDetail;
		}
	}

	public void OperationItem(int keyEvent, ItemDetailResponse itemDetail)
	{
		ShopNumBuyPanelScript panel = SceneManager.loadScene<ShopNumBuyPanelScript>(61016);
		if (panel != null)
		{
			panel.mShopItem = new ShopItemCell(itemDetail.GoodsName, Convert.ToString(itemDetail.IconID), null, itemDetail.Price, itemDetail.Description,
				n => RequestFactory.SendStoreRequest(1, itemDetail.ItemId, n));
			panel.Init();
		}
	}
}
