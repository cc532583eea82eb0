/*
 * Caches one cooldown per type and counts each down by one per tick. UpdateCDTime replaces the
 * entry for a type, registers the manager with the scene's SecondUpdater and notifies updaters;
 * OnUpdate then decrements every positive CdTime and notifies for each entry it changed.
 */
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.cd
{
	/// <summary>CD时间缓存, 每秒倒数并通知</summary>
	public class CDTimeManager : AbstractManager, ISecondUpdate
	{
		public static readonly CDTimeManager instance = new CDTimeManager();

		private readonly List<CDTimeItem> items = new List<CDTimeItem>();

		private CDTimeManager() { }

		public CDTimeResponse GetCDTimeResponseByType(int cdType)
		{
			CDTimeItem item = items.Find(i => i.Response.Type == cdType);
			return item == null ? null : item.Response;
		}

		/// 该类型有空闲(已到时)的队列
		public bool CanUseCDTimeByType(byte cdType)
		{
			List<CDTimeItem> list = items.FindAll(i => i.Response.Type == cdType);
			// True when the type has no entry or some entry has reached zero; e.g. an entry with
			// CdTime 0 gives true, one with 30 gives false.
			return list.Count == 0 || list.Exists(i => i.Response.CdTime <= 0);
		}

		/// 进行中的CD
		public List<CDTimeResponse> GetCDTimeList()
		{
			return items.FindAll(i => i.Response.CdTime > 0).ConvertAll(i => i.Response);
		}

		/// 一个CD(按类型替换)
		public void UpdateCDTime(CDTimeResponse response)
		{
			CDTimeItem item = items.Find(i => i.Response.Type == response.Type);
			if (item == null)
			{
				item = new CDTimeItem(response);
				items.Add(item);
			}
			// Also set for a new item so the stored Response is always the latest one, the object
			// OnUpdate decrements.
			item.Response = response;
			Start();
			Notify(item, UpdateType.UPDATE);
		}

		public void OnUpdate()
		{
			foreach (CDTimeItem item in items.ToArray())
			{
				if (item.Response.CdTime > 0)
				{
					// Counts stop at zero, and entries already at zero are not notified again.
					item.Response.CdTime = item.Response.CdTime - 1;
					Notify(item, UpdateType.UPDATE);
				}
			}
		}

		public void Clear()
		{
			// Drops entries without notifying updaters.
			items.Clear();
		}

		private void Start()
		{
			// Skipped when no scene or SecondUpdater exists yet, so counts do not tick until a
			// later update registers.
			if (SceneManager.Instance != null && SceneManager.Instance.SecondUpdater != null) SceneManager.Instance.SecondUpdater.Regist(this);
		}
	}
}
