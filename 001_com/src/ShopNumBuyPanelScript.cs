/*
 * Shows mShopItem in a quantity dialog where each of three buttons calls the item's ShopNumBuy
 * delegate with a fixed count and then closes the panel. Init must run after mShopItem is set; it
 * fills the labels, prices and icons and wires the clicks.
 */
using UnityEngine;

public class ShopNumBuyPanelScript : SceneViewer
{
    public UILabel mShopName;
    public UILabel mShopPrice1;
    public UILabel mShopPrice2;
    public UILabel mShopPrice3;
    public UILabel mShopTitle;
    public UILabel mDescription;

    public UISprite mShopIcon;
    public GameObject mBuy1;
    public GameObject mBuy2;
    public GameObject mBuy3;

    public UISprite[] mMoneyIcons;

    public ShopItemCell mShopItem { get; set; }

    public void Init()
    {
        if (mShopItem == null)
            return;
        // The function label goes first because it overwrites mShopTitle; the item name is then
        // appended to it. For a type outside the switch, the name is appended to the title's
        // existing text.
        SwitchShopFunction(mShopItem.shopUseTpye);
        mShopName.text = mShopItem.ShopName;
        mShopTitle.text += mShopItem.ShopName;
        // The three prices are 1, 10 and 99 times the unit price. A price of 0 or less keeps the
        // labels but makes them fully transparent.
        if (mShopItem.Price > 0)
        {
            mShopPrice1.text = Utils.dataConversion(mShopItem.Price);
            mShopPrice2.text = Utils.dataConversion(mShopItem.Price * 10); ;
            mShopPrice3.text = Utils.dataConversion(mShopItem.Price * 99); ;
        }
        else
        {
            mShopPrice1.color = new Color(0, 0, 0, 0);
            mShopPrice2.color = new Color(0, 0, 0, 0);
            mShopPrice3.color = new Color(0, 0, 0, 0);
        }
        mDescription.text = mShopItem.Description;
        mShopIcon.spriteName = mShopItem.ShopIcon;
        for (int i = 0; i < mMoneyIcons.Length; i++)
        {
            // Without a money icon, each icon sprite is made transparent instead of renamed.
            if (!string.IsNullOrEmpty(mShopItem.MoneyIcon))
            {
                mMoneyIcons[i].spriteName = mShopItem.MoneyIcon;
            }
            else
            {
                mMoneyIcons[i].color = new Color(0, 0, 0, 0);
            }
        }

        // Handlers are assigned with =, so calling Init again replaces them rather than adding
        // more.
        UIEventListener.Get(mBuy1).onClick = BuyOneShop;
        UIEventListener.Get(mBuy2).onClick = BuyTenShop;
        UIEventListener.Get(mBuy3).onClick = BuyHunShop;
	}

	private void SwitchShopFunction(ShopUseTpye type)
	{
		switch (type)
		{
			case ShopUseTpye.Buy:
				SetFunctionName ("购买");
				break;
			case ShopUseTpye.Use:
				SetFunctionName ("使用");
				break;
			case ShopUseTpye.Sell:
				SetFunctionName ("卖出");
				break;
			default:
				break;
		}
	}

	private void SetFunctionName(string name)
	{
		mShopTitle.text = name;
		mBuy1.GetComponentInChildren<UILabel> ().text = name + "1次";
		mBuy2.GetComponentInChildren<UILabel> ().text = name + "10次";
		mBuy3.GetComponentInChildren<UILabel> ().text = name + "99次";
		//物品使用不可批量使用
		if (name == "使用") {
			mBuy3.GetComponentInChildren<UILabel> ().text = name + "10次";
			mBuy2.SetActive (false);
		}
	}

    private void BuyOneShop(GameObject go)
    {
        // Each button calls the delegate only when one is set, and closes the panel either way.
        if (mShopItem.ShopNumBuy != null)
        {
            mShopItem.ShopNumBuy(1);
        }
        OnBack();

    }
    private void BuyTenShop(GameObject go)
    {
        if (mShopItem.ShopNumBuy != null)
        {
            mShopItem.ShopNumBuy(10);
        }
        OnBack();
    }
    private void BuyHunShop(GameObject go)
    {
        if (mShopItem.ShopNumBuy != null)
        {
            if (mShopItem.shopUseTpye != ShopUseTpye.Use)
            {
                mShopItem.ShopNumBuy(99);
            }
            else
            {
                mShopItem.ShopNumBuy(10);
            }
        }
        OnBack();
    }
}
