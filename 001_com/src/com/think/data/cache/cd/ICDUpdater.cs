namespace com.think.data.cache.cd
{
	/// <summary>CD时间变化的接收者</summary>
	public interface ICDUpdater : IUpdater
	{
	}
}
