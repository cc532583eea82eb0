/*
 * Setting Response shows an item's name, its intensify level and its attribute map as key:value
 * pairs. A null response, or one without detail, leaves the labels unchanged.
 */
using System;
using UnityEngine;
using com.think.messages;

public class IntensifyPropertyViewScript : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelLevel;
	public UILabel labelAttribute;

	private BagResponse response;

	public BagResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			if (value != null && value.ItemDetail != null)
			{
				labelName.text = value.ItemDetail.GoodsName;
				labelLevel.text = "Lv." + value.ItemDetail.IntensifyLevel;
				string s = "";
				if (value.ItemDetail.AttributeMap != null) foreach (var kv in value.ItemDetail.AttributeMap)
				{
					// Key 16 gets a fixed cost label, and every other key is looked up in the
					// property name mapping; an entry {16:200} shows as that label followed by
					// :200.
					s += (kv.Key == 16 ? "强化费用" : GameCache.PropertiesNameMapping[kv.Key]) + ":" + kv.Value + " ";
				}
				// Trim drops the space left after the last pair.
				labelAttribute.text = s.Trim();
			}
		}
	}
}
