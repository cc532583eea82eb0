/*
 * Plain settable data for one lock screen; nothing in it acts on these values or checks them.
 */
namespace com.think.data.cache.lockscene
{
	/// <summary>一次锁屏(加载界面): 样式、要打开的场景、等待的回应</summary>
	public class LockSceneItem
	{
		public byte Style { get; set; }

		public int SceneId { get; set; }

		public string Text { get; set; }

		/// 锁屏时间(秒): 到时即关, 不等回应
		public float MinTime { get; set; }

		/// 解锁所等待的回应
		public byte[] Responses { get; set; }

		public byte[] ResponseTypes { get; set; }
	}
}
