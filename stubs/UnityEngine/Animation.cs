// Stands in for Unity's Animation: remembers which clip was asked to play; nothing is animated.
namespace UnityEngine;

public class Animation : Behaviour
{
	public WrapMode wrapMode;
	internal string playing;
	public bool isPlaying => playing != null;
	public bool Play() => Play("");
	public bool Play(string animation) { playing = animation; return true; }
	public bool IsPlaying(string name) => playing == name;
	public void Stop() => playing = null;
	public void Stop(string name) { if (playing == name) playing = null; }
}
