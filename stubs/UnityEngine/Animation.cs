// Stands in for Unity's Animation: remembers which clip was asked to play; nothing is animated. A clip described in
// Resources prefab/clip/<name>.txt (first line its length in seconds, then one event a line: time FunctionName) plays
// once on game time: the frame loop sends each event to this GameObject when its time is passed, then the clip ends.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine;

public class Animation : Behaviour
{
	static readonly List<Animation> running = new List<Animation>();
	public WrapMode wrapMode;
	internal string playing;
	string[] clip;
	float time;
	public bool isPlaying => playing != null;
	public bool Play() => Play("");
	public bool Play(string animation)
	{
		playing = animation;
		time = 0;
		clip = Resources.Load<TextAsset>("prefab/clip/" + animation)?.text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		if (clip != null && !running.Contains(this)) running.Add(this);
		return true;
	}
	public bool IsPlaying(string name) => playing == name;
	public void Stop() => playing = null;
	public void Stop(string name) { if (playing == name) playing = null; }

	internal static void Advance()
	{
		foreach (Animation a in running.ToArray())
		{
			if (a.destroyed || a.playing == null || a.clip == null) { running.Remove(a); continue; }
			if (!a.isActiveAndEnabled) continue;
			string[] c = a.clip;
			float from = a.time, to = a.time += Time.deltaTime;
			for (int i = 1; i < c.Length && a.playing != null && a.clip == c; i++)
			{
				string[] e = c[i].Split(' ', 2, StringSplitOptions.TrimEntries);
				float t = float.Parse(e[0], CultureInfo.InvariantCulture);
				if (t > from && t <= to) a.gameObject.SendMessage(e[1]);
			}
			if (a.clip == c && to >= float.Parse(c[0], CultureInfo.InvariantCulture)) { a.playing = null; running.Remove(a); }
		}
	}
}
