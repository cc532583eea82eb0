/*
 * Plain data holder whose three auto properties, the lists included, start null until something
 * assigns them.
 */
using System.Collections.Generic;

namespace com.think.scene.VIP
{
	/// <summary>一档VIP(首充)的说明、特权和礼包</summary>
	public class Vip
	{
		public string VipDesc { get; set; }

		public List<string> VipFunctions { get; set; }

		public List<VipItem> VipItems { get; set; }
	}
}
