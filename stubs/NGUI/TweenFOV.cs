// Stand-in for NGUI's TweenFOV: tweens the camera's field of view.
using UnityEngine;

public class TweenFOV : UITweener
{
	public float from = 60f;
	public float to = 60f;

	protected override void OnUpdate(float f)
	{
		Camera c = GetComponent<Camera>();
		if (c != null) c.fov = from + (to - from) * f;
	}
}
