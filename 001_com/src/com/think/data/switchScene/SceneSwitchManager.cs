/*
 * Maps scene ids to SceneItem entries parsed from json/sceneSwitch on the first lookup. A later
 * entry with a repeated Id replaces the earlier one, and an unknown id gives null.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace com.think.data.switchScene
{
	public class SceneSwitchManager
	{
		public static readonly SceneSwitchManager instance = new SceneSwitchManager();
		private Dictionary<int, SceneItem> items;

		private SceneSwitchManager() { }

		public virtual SceneItem GetSceneItem(int sceneId)
		{
			if (items == null)
			{
				items = new Dictionary<int, SceneItem>();
				TextAsset asset = Resources.Load("json/sceneSwitch") as TextAsset;
				foreach (SceneItem item in JsonMapper.ToObject<List<SceneItem>>(asset.text))
				{
					items[item.Id] = item;
				}
			}
			SceneItem sceneItem;
			items.TryGetValue(sceneId, out sceneItem);
			return sceneItem;
		}
	}
}
