/*
 * Plain data for one item; itemIcon is an int, while itemNum is a string.
 */
namespace com.think.scene.VIP
{
	/// <summary>VIP礼包中的一件物品</summary>
	public class VipItem
	{
		public string itemName { get; set; }

		public int itemIcon { get; set; }

		public string itemNum { get; set; }
	}
}
