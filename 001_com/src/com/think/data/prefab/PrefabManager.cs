/*
 * Looks up scene config items by id from json/scene, which is parsed into a dictionary on the
 * first call; an unknown id returns null.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace com.think.data.prefab
{
	public class PrefabManager
	{
		public static readonly PrefabManager instance = new PrefabManager();
		private Dictionary<int, ConfigItem> items;

		private PrefabManager() { }

		public virtual ConfigItem GetSceneConfigItem(int id)
		{
			if (items == null)
			{
				items = new Dictionary<int, ConfigItem>();
				TextAsset asset = Resources.Load("json/scene") as TextAsset;
				// When Ids repeat, the last entry in the file wins.
				foreach (ConfigItem item in JsonMapper.ToObject<List<ConfigItem>>(asset.text))
				{
					items[item.Id] = item;
				}
			}
			ConfigItem config;
			items.TryGetValue(id, out config);
			return config;
		}
	}
}
