/*
 * Pairs regist with unregist so that receivers can be added and later removed.
 */
namespace com.think.data.cache
{
	/// <summary>可注册IUpdater的缓存</summary>
	public interface IManager
	{
		void regist(IUpdater updater);

		void unregist(IUpdater updater);
	}
}
