/*
 * Parses soldier types on the first lookup from an XML resource named by Tag.VERSION_NAME and keys
 * them by id. Textures are cached by path until clearSoliderTexture.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

namespace com.think.manager.solider
{
	/// <summary>兵种配置和小兵贴图缓存</summary>
	public class SoliderManager
	{
		public static readonly SoliderManager instance = new SoliderManager();

		private Dictionary<short, SoliderItem> items;
		private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		private SoliderManager() { }

		public SoliderItem getSoliderItem(short id)
		{
			if (items == null) load();
			SoliderItem item;
			items.TryGetValue(id, out item);
			return item;
		}

		public Texture loadSoliderTexture(string path)
		{
			Texture texture;
			if (!textures.TryGetValue(path, out texture))
			{
				// A missing texture is cached as null, so that path isn't loaded again until the
				// cache is cleared.
				texture = Resources.Load(path, typeof(Texture)) as Texture;
				textures.Add(path, texture);
			}
			return texture;
		}

		public void clearSoliderTexture()
		{
			textures.Clear();
		}

		/// 守军图集不在此缓存, 只释放未用资源
		public void clearAllDefenderAtlas()
		{
			// Resources.UnloadUnusedAssets runs asynchronously and frees only assets that nothing
			// references.
			Resources.UnloadUnusedAssets();
		}

		private void load()
		{
			items = new Dictionary<short, SoliderItem>();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml((Resources.Load("xml/" + Tag.VERSION_NAME, typeof(TextAsset)) as TextAsset).text);
			foreach (XmlElement e in doc.GetElementsByTagName(Tag.XML_ITEM))
			{
				SoliderItem item = new SoliderItem();
				item.Image = e.GetAttribute(Tag.IMAGE);
				item.Position = new List<byte>();
				// Comma-separated bytes: "1,3" gives [1, 3].
				foreach (string p in e.GetAttribute(Tag.POSITION).Split(',')) item.Position.Add(byte.Parse(p));
				// Only "1" counts as held; any other value is false.
				item.IsHold = e.GetAttribute(Tag.HOLD) == "1";
				item.Audio = byte.Parse(e.GetAttribute(Tag.AUDIO));
				item.AudioSkill = byte.Parse(e.GetAttribute(Tag.AUDIO_SKILL));
				// A repeated id keeps the last element.
				items[short.Parse(e.GetAttribute(Tag.ID))] = item;
			}
		}
	}
}
