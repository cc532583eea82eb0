/*
 * Each item reports its kind, as TaskItem and TaskNotifyItem do.
 */
namespace com.think.data.cache
{
	/// <summary>缓存中的一条数据</summary>
	public interface IUpdateItem
	{
		UpdateItemType GetUpdateItemType();
	}
}
