// Stands in for Unity's PlayerPrefs: values kept in a file so they last between runs. Not in Unity: Path, the file
// (env UNITY_PLAYERPREFS, else ~/.threekingdoms/playerprefs.txt); each line is type, key, value separated by tabs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine;

public static class PlayerPrefs
{
	static string path;
	static Dictionary<string, object> values;

	public static string Path
	{
		get => path ??= Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") is string e && e.Length > 0 ? e
			: System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".threekingdoms", "playerprefs.txt");
		set { path = value; values = null; }
	}

	static Dictionary<string, object> Values
	{
		get
		{
			if (values != null) return values;
			values = new Dictionary<string, object>();
			if (File.Exists(Path))
				foreach (string line in File.ReadAllLines(Path))
				{
					string[] p = line.Split('\t');
					if (p.Length < 3) continue;
					string k = Un(p[1]), v = Un(p[2]);
					values[k] = p[0] == "i" ? int.Parse(v) : p[0] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : v;
				}
			return values;
		}
	}

	static string Esc(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
	static string Un(string s)
	{
		var b = new StringBuilder();
		for (int i = 0; i < s.Length; i++)
		{
			char c = s[i];
			if (c == '\\' && i + 1 < s.Length) { c = s[++i]; c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c; }
			b.Append(c);
		}
		return b.ToString();
	}

	/// <summary>
	/// Every set or delete rewrites the whole file at once, unlike Unity, which keeps changes in
	/// memory until Save is called or the application quits.
	/// </summary>
	static void Put(string key, object v) { Values[key] = v; Save(); }
	static T Get<T>(string key, T d) => Values.TryGetValue(key, out object v) && v is T t ? t : d;

	public static int GetInt(string key) => Get(key, 0);
	public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
	public static float GetFloat(string key) => Get(key, 0f);
	public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
	public static string GetString(string key) => Get(key, "");
	public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
	public static void SetInt(string key, int value) => Put(key, value);
	public static void SetFloat(string key, float value) => Put(key, value);
	public static void SetString(string key, string value) => Put(key, value ?? "");
	public static bool HasKey(string key) => Values.ContainsKey(key);
	public static void DeleteKey(string key) { Values.Remove(key); Save(); }
	public static void DeleteAll() { Values.Clear(); Save(); }

	public static void Save()
	{
		var b = new StringBuilder();
		foreach (var kv in Values)
			b.Append(kv.Value is int ? "i" : kv.Value is float ? "f" : "s").Append('\t').Append(Esc(kv.Key)).Append('\t')
				.Append(Esc(kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : kv.Value.ToString())).Append('\n');
		Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
		File.WriteAllText(Path, b.ToString());
	}
}
