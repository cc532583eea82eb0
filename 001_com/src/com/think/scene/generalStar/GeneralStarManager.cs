/*
 * Parses json/generalStar on the first call and hands out its two icon arrays. Every call returns
 * the same cached arrays, so a change to them persists.
 */
using LitJson;
using UnityEngine;

namespace com.think.scene.generalStar
{
	/// <summary>武将星级的图标(json/generalStar): 按星级排列, icons2为"0"表示无叠加图标</summary>
	public class GeneralStarManager
	{
		public class StarData
		{
			public string[] icons { get; set; }
			public string[] icons2 { get; set; }
		}

		public static readonly GeneralStarManager instance = new GeneralStarManager();

		private StarData data;

		private GeneralStarManager() { }

		private StarData Data
		{
			get
			{
				if (data == null) data = JsonMapper.ToObject<StarData>((Resources.Load("json/generalStar") as TextAsset).text);
				return data;
			}
		}

		public string[] StarIcons()
		{
			return Data.icons;
		}

		public string[] StarIcons2()
		{
			return Data.icons2;
		}
	}
}
