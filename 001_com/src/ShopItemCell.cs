/*
 * Carries what ShopNumBuyPanelScript shows for one item: name, icons, unit price and description.
 * It also holds the use type that picks the button labels, and the ShopNumBuy callback that
 * receives the chosen count.
 */
using UnityEngine;

public class ShopItemCell
{
    public ShopItemCell() { }

    public ShopItemCell(string shopName, string shopIcon, string moneyIcon, int price, string description, ShopNumBuyDelegate<byte> shopNumBuy)
    {
        ShopName = shopName;
        ShopIcon = shopIcon;
        MoneyIcon = moneyIcon;
        Price = price;
        Description = description;
        ShopNumBuy = shopNumBuy;
    }

    public string ShopName { get; set; }
    public string ShopIcon { get; set; }
    public string MoneyIcon { get; set; }
    public int Price { get; set; }
    public string Description { get; set; }
    public ShopNumBuyDelegate<byte> ShopNumBuy { get; set; }
    public ShopUseTpye shopUseTpye;
}
