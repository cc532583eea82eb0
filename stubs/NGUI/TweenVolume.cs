// Stand-in for NGUI's TweenVolume: tweens the audio source's volume.
using UnityEngine;

public class TweenVolume : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float f)
	{
		AudioSource a = GetComponent<AudioSource>();
		if (a != null) a.volume = from + (to - from) * f;
	}
}
