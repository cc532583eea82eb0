/// <summary>装备格子的自动购买配置(json/rule的autoBuyItems)</summary>
public class AutoBuyItem
{
	public int itemId { get; set; }

	public string itemName { get; set; }

	/// <summary>
	/// The currency in which priceValue is charged.
	/// </summary>
	public MoneyType priceType { get; set; }

	public float priceValue { get; set; }
}
