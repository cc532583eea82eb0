/// <summary>地图上州郡的状态</summary>
public enum ProvinceState : byte
{
	/// 已攻占
	UnLock = 0,
	Win = UnLock,
	/// 当前可攻打
	Current = 1,
	/// 未开放
	Lock = 2,
	Locked = Lock
}
