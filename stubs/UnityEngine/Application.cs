// Stands in for Unity's Application. Not in Unity: RegisterLevel(name, build) registers the code that builds
// a level (scenes are not files here), and HasQuit tells that Quit was called.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine;

public static class Application
{
	static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
	static readonly List<string> order = new List<string>();
	static string pending;
	public static bool HasQuit { get; private set; }
	public static bool runInBackground { get; set; }
	public static int targetFrameRate { get; set; } = -1;
	public static string loadedLevelName { get; private set; } = "";
	public static int loadedLevel => order.IndexOf(loadedLevelName);
	public static string dataPath => Resources.Root == null ? "" : Path.GetDirectoryName(Resources.Root);
	/// <summary>
	/// Fixed to Android in this stub; Unity reports the platform the player actually runs on.
	/// </summary>
	public static RuntimePlatform platform => RuntimePlatform.Android;
	public static bool isPlaying => true;

	public static void RegisterLevel(string name, Action build)
	{
		if (!levels.ContainsKey(name)) order.Add(name);
		levels[name] = build;
	}

	public static void Quit() => HasQuit = true;

	public static void LoadLevel(string name)
	{
		pending = name;
		if (!Engine.inFrame) LoadPending();
	}
	public static void LoadLevel(int index) => LoadLevel(order[index]);

	internal static void LoadPending()
	{
		string name = pending;
		pending = null;
		if (name == null) return;
		if (!levels.TryGetValue(name, out Action build)) { Debug.LogError("Level '" + name + "' is not registered"); return; }
		foreach (GameObject g in Engine.live.ToArray())
			if (g.transform.parent is null && !g.keep) Engine.Kill(g);
		loadedLevelName = name;
		build();
	}

	internal static void Clear()
	{
		pending = null;
		HasQuit = false;
		loadedLevelName = "";
	}
}
