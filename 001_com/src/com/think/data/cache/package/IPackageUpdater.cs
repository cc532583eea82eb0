namespace com.think.data.cache.package
{
	/// <summary>背包缓存变化的接收者</summary>
	public interface IPackageUpdater : IUpdater
	{
	}
}
