/*
 * Loads the vip list from json/vip on the first lookup and returns entries by index; an index at
 * or past the end gives null.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace com.think.scene.VIP
{
	/// <summary>VIP配置(json/vip), 按档位排列, 0为首充</summary>
	public class VipManager
	{
		public class VipData
		{
			public List<Vip> vips { get; set; }
		}

		public static readonly VipManager instance = new VipManager();

		private List<Vip> vips;

		private VipManager() { }

		public Vip GetSceneVipItem(int index)
		{
			if (vips == null) vips = JsonMapper.ToObject<VipData>((Resources.Load("json/vip") as TextAsset).text).vips;
			return index < vips.Count ? vips[index] : null;
		}
	}
}
