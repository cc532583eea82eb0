/*
 * Loads building definitions from the json/building text asset on the first lookup and serves them
 * by building type. Each building carries function entries whose event, scene, position and size
 * are parsed from the same JSON.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace com.think.data.building
{
	public class BuildingFunctionManager
	{
		public static readonly BuildingFunctionManager instance = new BuildingFunctionManager();
		private List<BuildingItem> buildings;

		private BuildingFunctionManager() { }

		public virtual BuildingItem GetBuildingItem(int constructType)
		{
			// Loaded once; later calls reuse the list.
			if (buildings == null) load();
			foreach (BuildingItem b in buildings)
			{
				// Linear scan where the first match wins; null when no building has that type.
				if (b.Type == constructType) return b;
			}
			return null;
		}

		private void load()
		{
			buildings = new List<BuildingItem>();
			JsonData data = JsonMapper.ToObject((Resources.Load("json/building") as TextAsset).text)["building"];
			for (int i = 0; i < data.Count; i++)
			{
				JsonData b = data[i];
				BuildingItem item = new BuildingItem();
				// The JSON int is narrowed to a byte, so building types must lie in 0 to 255 to
				// compare equal later.
				item.Type = (byte)(int)b["type"];
				item.Name = (string)b["name"];
				item.Texture = b["texture"].ToString();
				JsonData fs = b["functions"];
				for (int j = 0; j < fs.Count; j++)
				{
					JsonData f = fs[j];
					FunctionItem fi = new FunctionItem();
					fi.Index = (int)f["index"];
					fi.Event = (int)f["event"];
					fi.Name = (string)f["name"];
					fi.Notify = (int)f["notify"];
					fi.SceneId = (int)f["scene"];
					fi.Position = vector(f["pos"]);
					fi.Scale = vector(f["size"]);
					item.Functions.Add(fi);
				}
				buildings.Add(item);
			}
		}

		private static Vector3 vector(JsonData v)
		{
			// Reads a three-element JSON array whose entries LitJson holds as doubles into x, y
			// and z.
			return new Vector3((float)(double)v[0], (float)(double)v[1], (float)(double)v[2]);
		}
	}
}
