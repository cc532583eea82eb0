/*
 * Holds one building's type, name, texture and function entries; GetFunctionItem returns the first
 * entry with a matching Event, or null.
 */
using System.Collections.Generic;

namespace com.think.data.building
{
	public class BuildingItem
	{
		public byte Type { get; set; }
		public string Name { get; set; }
		public string Texture { get; set; }
		public List<FunctionItem> Functions = new List<FunctionItem>();

		public virtual FunctionItem GetFunctionItem(int keyEvent)
		{
			foreach (FunctionItem fi in Functions)
			{
				if (fi.Event == keyEvent) return fi;
			}
			return null;
		}
	}
}
