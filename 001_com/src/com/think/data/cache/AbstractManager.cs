/*
 * Base for cache managers: keeps the registered updaters and pushes single-item or whole-list
 * changes to each of them.
 */
using System.Collections.Generic;

namespace com.think.data.cache
{
	/// <summary>缓存的公共部分: 保存注册的IUpdater并通知它们</summary>
	public abstract class AbstractManager : IManager
	{
		private readonly List<IUpdater> updaters = new List<IUpdater>();

		public virtual void regist(IUpdater updater)
		{
			// Null and duplicate registrations are ignored, so each updater is called once per
			// change.
			if (updater != null && !updaters.Contains(updater)) updaters.Add(updater);
		}

		public virtual void unregist(IUpdater updater)
		{
			updaters.Remove(updater);
		}

		protected void Notify(IUpdateItem item, UpdateType type)
		{
			// Iterates a copy so an updater may unregister itself during its callback without
			// breaking the loop.
			foreach (IUpdater u in updaters.ToArray()) u.UpdateItem(item, type);
		}

		protected void NotifyList(List<IUpdateItem> items)
		{
			foreach (IUpdater u in updaters.ToArray()) u.UpdateItemList(items);
		}
	}
}
