/*
 * Reads game rules from json/rule once, on the first access through any member, and exposes its
 * flags, maps and lists. The collections are returned as the parsed objects themselves, so a
 * change made by a caller changes the cache.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace com.think.data.rule
{
	public class RuleManager
	{
		public class RuleData
		{
			public bool openPay;
			public Dictionary<int, List<int>> recruiteGeneralType;
			public Dictionary<int, string> recruitGeneralTip;
			public Dictionary<int, AutoBuyItem> autoBuyItems;
			public List<MiJiItem> miji;
		}

		public static readonly RuleManager instance = new RuleManager();
		private RuleData data;

		private RuleManager() { }

		private RuleData Data
		{
			get
			{
				if (data == null)
				{
					data = JsonMapper.ToObject<RuleData>((Resources.Load("json/rule") as TextAsset).text);
				}
				return data;
			}
		}

		public bool openPay
		{
			get { return Data.openPay; }
		}

		public Dictionary<int, List<int>> RecruiteGeneralTypeMap
		{
			get { return Data.recruiteGeneralType; }
		}

		public Dictionary<int, AutoBuyItem> autoBuyItemMap
		{
			get { return Data.autoBuyItems; }
		}

		public virtual List<MiJiItem> GetMiJiList()
		{
			return Data.miji;
		}

		public virtual string getRecruitNextGeneralTip(int size)
		{
			string tip;
			// A size with no tip returns a fixed message saying the general count has reached its
			// limit.
			if (Data.recruitGeneralTip.TryGetValue(size, out tip))
			{
				return tip;
			}
			return "武将数量已达上限";
		}
	}
}
