/*
 * Looks up prefab component entries by id. The json/component resource is parsed into a dictionary
 * on the first lookup, and GetPrefabComponent then loads the resource named by the entry's Path.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace com.think.data.prefab
{
	public class PrefabComponentManager
	{
		public class ComponentConfigItem
		{
			public int Id { get; set; }
			public string Path { get; set; }
			public byte Keep { get; set; }
		}

		public static readonly PrefabComponentManager instance = new PrefabComponentManager();
		private Dictionary<int, ComponentConfigItem> items;

		private PrefabComponentManager() { }

		public virtual ComponentConfigItem GetPrefabComponentConfig(int id)
		{
			if (items == null)
			{
				items = new Dictionary<int, ComponentConfigItem>();
				TextAsset asset = Resources.Load("json/component") as TextAsset;
				// An entry whose Id was already seen overwrites the earlier one.
				foreach (ComponentConfigItem item in JsonMapper.ToObject<List<ComponentConfigItem>>(asset.text))
				{
					items[item.Id] = item;
				}
			}
			ComponentConfigItem config;
			// TryGetValue leaves config null for an unknown id, so the caller gets null.
			items.TryGetValue(id, out config);
			return config;
		}

		public virtual Object GetPrefabComponent(int id)
		{
			ComponentConfigItem config = GetPrefabComponentConfig(id);
			// An unknown id returns null without calling Resources.
			return config == null ? null : Resources.Load(config.Path);
		}
	}
}
