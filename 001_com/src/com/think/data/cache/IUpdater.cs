/*
 * Receivers get either one changed item with its UpdateType, or a whole list.
 */
using System.Collections.Generic;

namespace com.think.data.cache
{
	/// <summary>缓存数据变化的接收者</summary>
	public interface IUpdater
	{
		void UpdateItem(IUpdateItem item, UpdateType type);

		void UpdateItemList(List<IUpdateItem> items);
	}
}
