/// <summary>背包格子的类型和背包的筛选页签</summary>
public static class PackageCells
{
	/// 背包格子
	public const byte PACKAGE_POSITION = 0;

	/// 武将身上的装备格子
	public const byte BODY_POSITION = 1;

	/// 页签: 全部
	public const int BAG_POSITION = 1;

	/// 页签: 武器
	public const int GENERALS_WEAPONS = 2;

	/// 页签: 防具
	public const int GENERALS_ARMOR = 3;
}
