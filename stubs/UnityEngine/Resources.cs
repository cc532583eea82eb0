// Stands in for Unity's Resources: loads from a directory (Root, not in Unity; env UNITY_RESOURCES, else 001_com/Resources
// above the program or the current directory).
// <path>.txt holding a prefab description becomes a template GameObject (never alive itself), text files
// become TextAssets, and art or sound asked for by type (or marked by a file like <path>.png) a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine;

public static class Resources
{
	static string root;
	static bool searched;
	static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
	static readonly string[] texts = { "", ".txt", ".json", ".xml", ".csv", ".bytes" };
	static readonly (string, Type)[] arts = { (".png", typeof(Texture2D)), (".jpg", typeof(Texture2D)), (".mat", typeof(Material)), (".ogg", typeof(AudioClip)), (".mp3", typeof(AudioClip)), (".wav", typeof(AudioClip)) };

	public static string Root
	{
		get
		{
			if (!searched) { searched = true; root = Environment.GetEnvironmentVariable("UNITY_RESOURCES") ?? Search(AppContext.BaseDirectory) ?? Search(Directory.GetCurrentDirectory()); }
			return root;
		}
		set { root = value; searched = true; cache.Clear(); }
	}

	static string Search(string dir)
	{
		for (; dir != null; dir = Path.GetDirectoryName(dir))
		{
			string d = Path.Combine(dir, "001_com", "Resources");
			if (Directory.Exists(d)) return d;
		}
		return null;
	}

	internal static void Clear() => cache.Clear();

	public static Object Load(string path) => Load(path, null);
	public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
	public static Object Load(string path, Type type)
	{
		string key = path + "|" + type;
		if (cache.TryGetValue(key, out Object o) && o != null) return o;
		o = Find(path, type);
		if (o is not null) { if (o is not GameObject && o is not Component) o.name = Path.GetFileName(path); cache[key] = o; }
		return o;
	}

	public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();

	static Object Find(string path, Type type)
	{
		string f = Root == null ? null : Path.Combine(Root, path);
		bool any = type == null || type == typeof(Object);
		if (!any && type != typeof(TextAsset) && type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
			return type.IsAbstract ? null : (Object)Activator.CreateInstance(type);
		if (f == null) return null;
		if (type != typeof(TextAsset) && File.Exists(f + ".txt"))
		{
			string[] lines = File.ReadAllLines(f + ".txt");
			if (Prefab.Is(lines))
			{
				if (!cache.TryGetValue(path + "|prefab", out Object g) || g == null) g = Prefab.Build(path, lines);
				return type == null || type == typeof(Object) || type == typeof(GameObject) ? g : ((GameObject)g).GetComponent(type);
			}
		}
		if (any || type == typeof(TextAsset))
			foreach (string e in texts)
				if (File.Exists(f + e)) return new TextAsset(File.ReadAllBytes(f + e));
		if (any)
			foreach (var (e, t) in arts)
				if (File.Exists(f + e)) return (Object)Activator.CreateInstance(t);
		return null;
	}

	internal static void Keep(string path, GameObject g) => cache[path + "|prefab"] = g;
}
