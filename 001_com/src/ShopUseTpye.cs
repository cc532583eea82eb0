/// <summary>数量选择面板的用途</summary>
public enum ShopUseTpye
{
	/// <summary>
	/// The values follow declaration order, 0 to 2, so reordering changes them.
	/// </summary>
	Buy,
	Use,
	Sell
}
