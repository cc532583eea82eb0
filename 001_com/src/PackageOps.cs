/// <summary>背包操作(PackageOperationRequest.Type)</summary>
public static class PackageOps
{
	/// 0 武将装备, 1 背包
	public const byte UnDress = 2;
	/// <summary>
	/// The codes continue without gaps from 2 up to Buy at 10, and all are bytes.
	/// </summary>
	public const byte Replace = 3;
	public const byte WearEquiment = 4;
	public const byte ReplaceByGeneral = 5;
	public const byte UseGoods = 6;
	public const byte Sell = 7;
	public const byte Sort = 8;
	public const byte UnLock = 9;
	public const byte Buy = 10;
}
