/*
 * Wraps one QuestResponse as a cache item whose kind is always UpdateItemType.Task.
 */
using com.think.messages;

namespace com.think.data.cache.task
{
	/// <summary>缓存中的一个任务</summary>
	public class TaskItem : IUpdateItem
	{
		public TaskItem(QuestResponse response)
		{
			Response = response;
		}

		public QuestResponse Response { get; set; }

		public UpdateItemType GetUpdateItemType()
		{
			return UpdateItemType.Task;
		}
	}
}
