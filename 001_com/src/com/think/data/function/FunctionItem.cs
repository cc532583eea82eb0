/*
 * Plain data for one function entry with a level limit and reward text; not the building
 * FunctionItem.
 */
namespace com.think.data.function
{
	public class FunctionItem
	{
		public byte Type { get; set; }
		public short Icon { get; set; }
		public int Event { get; set; }
		public int SceneId { get; set; }
		public int Notify { get; set; }
		public string Desc { get; set; }
		public string Reward { get; set; }
		public int LimitLevel { get; set; }
	}
}
