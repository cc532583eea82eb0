namespace com.think.data.cache.task
{
	/// <summary>任务缓存变化的接收者</summary>
	public interface ITaskUpdater : IUpdater
	{
	}
}
