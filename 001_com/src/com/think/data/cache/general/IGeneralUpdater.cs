namespace com.think.data.cache.general
{
	/// <summary>武将缓存变化的接收者</summary>
	public interface IGeneralUpdater : IUpdater
	{
	}
}
