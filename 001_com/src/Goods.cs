/// <summary>Goods 物品类型</summary>
public static class Goods {
	/// <summary>
	/// Compile-time constants, usable as switch case labels.
	/// </summary>
	public const int EQUIPMENT_WEAPONS = 1;
	public const int EQUIPMENT_CHEST = 2;
}
