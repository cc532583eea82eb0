/*
 * Kinds of cached data; several names share one value, so e.g. Item, PackageItem and PACKAGE all
 * compare equal as 0.
 */
namespace com.think.data.cache
{
	/// <summary>缓存数据的种类(各界面的不同写法指向同一值)</summary>
	public enum UpdateItemType
	{
		PACKAGE = 0,
		PackageItem = PACKAGE,
		Item = PACKAGE,
		GOODS = 1,
		GoodsItem = GOODS,
		PackageGoodItem = GOODS,
		MJItem = GOODS,
		GENERAL = 2,
		General = GENERAL,
		GeneralItem = GENERAL,
		GENERALATTRIBUTE = 3,
		CD = 4,
		DIALY_INFO = CD,
		Task = 5,
		quest = Task,
		questNotify = 6
	}
}
