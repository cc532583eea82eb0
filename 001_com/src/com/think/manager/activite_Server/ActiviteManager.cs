/*
 * Keeps the current activity hints, at most one per response Id, and tells registered updaters
 * about each add or delete. Each updater is kept once. Because ToArray snapshots are used,
 * callbacks may register or unregister during a notice.
 */
using System.Collections.Generic;
using com.think.messages;

namespace com.think.manager.activite_Server
{
	/// <summary>活动提示缓存</summary>
	public class ActiviteManager
	{
		public static readonly ActiviteManager instance = new ActiviteManager();

		private readonly List<SkipHintItem> items = new List<SkipHintItem>();
		private readonly List<IActiviteUpdater> updaters = new List<IActiviteUpdater>();

		private ActiviteManager() { }

		/// isUpdate: 注册时立即送出已有的提示
		public void regist(IActiviteUpdater updater, bool isUpdate)
		{
			if (!updaters.Contains(updater)) updaters.Add(updater);
			if (isUpdate)
			{
				foreach (SkipHintItem item in items.ToArray()) updater.UpdateActiviteUpdate(item, ActiviteType.Add);
			}
		}

		public void unregist(IActiviteUpdater updater)
		{
			updaters.Remove(updater);
		}

		/// 界面关闭了该提示
		public void RemoveSkipHintItem(int id)
		{
			// Drops the hint without notifying updaters, unlike DelSkipHint.
			items.RemoveAll(i => i.Response.Id == id);
		}

		/// 新的或变化的提示
		public void AddSkipHint(SkipHintResponse response)
		{
			// Replacing by Id keeps one item per activity: an update for Id 5 removes the old Id 5
			// item before adding, and still sends Add.
			items.RemoveAll(i => i.Response.Id == response.Id);
			SkipHintItem item = new SkipHintItem(response);
			items.Add(item);
			Notify(item, ActiviteType.Add);
		}

		/// 活动结束
		public void DelSkipHint(int id)
		{
			SkipHintItem item = items.Find(i => i.Response.Id == id);
			// An id that isn't held sends nothing.
			if (item == null) return;
			items.Remove(item);
			Notify(item, ActiviteType.Del);
		}

		public void clear()
		{
			// Updaters stay registered.
			items.Clear();
		}

		private void Notify(SkipHintItem item, ActiviteType type)
		{
			foreach (IActiviteUpdater u in updaters.ToArray()) u.UpdateActiviteUpdate(item, type);
		}
	}
}
