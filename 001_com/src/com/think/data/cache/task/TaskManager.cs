/*
 * Caches quest lists per quest type and notifies updaters; whole lists arrive through SetTaskList,
 * single quests through UpdateTask and RemoveTask. Types never set by a list are not stored, yet
 * their changes still reach updaters.
 */
using System.Collections.Generic;
using com.think.messages;

namespace com.think.data.cache.task
{
	/// <summary>任务缓存, 按任务类型保存</summary>
	public class TaskManager : AbstractManager
	{
		/// 奇闻活动任务
		public const int TASK_Activity = 3;

		/// 首充VIP任务
		public const int TASK_VIP = 4;

		public static readonly TaskManager instance = new TaskManager();

		private readonly Dictionary<int, List<IUpdateItem>> tasks = new Dictionary<int, List<IUpdateItem>>();

		private TaskManager() { }

		/// 任务界面当前的页签
		public int navipaneIndex;

		public int navipaneIndex2;

		/// 该类型的任务, 未请求过为null
		public List<IUpdateItem> findTaskListByType(int questType)
		{
			List<IUpdateItem> list;
			tasks.TryGetValue(questType, out list);
			return list;
		}

		/// 一类任务的列表
		public void SetTaskList(int questType, List<QuestResponse> quests)
		{
			List<IUpdateItem> list = new List<IUpdateItem>();
			foreach (QuestResponse q in quests) list.Add(new TaskItem(q));
			tasks[questType] = list;
			// Updaters get the whole list through UpdateItemList, not item by item.
			NotifyList(list);
		}

		/// 任务新增或状态变化(未请求过的类型只通知不保存)
		public void UpdateTask(QuestResponse quest)
		{
			List<IUpdateItem> list = findTaskListByType((int)quest.QuestType);
			// Matches by QuestID; every entry must be a TaskItem for the cast.
			TaskItem item = list == null ? null : (TaskItem)list.Find(t => ((TaskItem)t).Response.QuestID == quest.QuestID);
			if (item == null)
			{
				item = new TaskItem(quest);
				// An unrequested type has no list, so the quest is only announced.
				if (list != null) list.Add(item);
				Notify(item, UpdateType.Add);
			}
			else
			{
				item.Response = quest;
				Notify(item, UpdateType.Update);
			}
		}

		/// 任务完成或取消
		public void RemoveTask(QuestResponse quest)
		{
			List<IUpdateItem> list = findTaskListByType((int)quest.QuestType);
			IUpdateItem item = list == null ? null : list.Find(t => ((TaskItem)t).Response.QuestID == quest.QuestID);
			if (list != null) list.Remove(item);
			// Updaters hear of the removal even for an uncached quest, through a fresh TaskItem.
			Notify(item ?? new TaskItem(quest), UpdateType.Delete);
		}

		/// 主界面追踪的任务
		public void UpdateTaskNotify(QuestNotifyResponse response)
		{
			// Wrapped anew on each call; nothing is cached.
			Notify(new TaskNotifyItem(response), UpdateType.update);
		}

		public void Clear()
		{
			// The page indexes keep their values.
			tasks.Clear();
		}
	}
}
