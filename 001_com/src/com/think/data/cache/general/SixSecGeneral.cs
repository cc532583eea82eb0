/*
 * One row of the sixSecGeneral JSON list; property names must match its keys for JsonMapper.
 */
namespace com.think.data.cache.general
{
	/// <summary>六秒战斗中可选的首个武将(json/sixSecGeneral)</summary>
	public class SixSecGeneral
	{
		public int id { get; set; }
		public string generalName { get; set; }
		public int generalIcon { get; set; }
		public int generalImage { get; set; }
	}
}
