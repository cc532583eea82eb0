/*
 * Wraps one QuestNotifyResponse as a cache item reported as UpdateItemType.questNotify, so
 * receivers can tell it apart from a TaskItem.
 */
using com.think.messages;

namespace com.think.data.cache.task
{
	/// <summary>主界面追踪的当前任务</summary>
	public class TaskNotifyItem : IUpdateItem
	{
		public TaskNotifyItem(QuestNotifyResponse response)
		{
			NotifyResponse = response;
		}

		public QuestNotifyResponse NotifyResponse { get; set; }

		public UpdateItemType GetUpdateItemType()
		{
			return UpdateItemType.questNotify;
		}
	}
}
