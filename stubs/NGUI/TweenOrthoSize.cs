// Stand-in for NGUI's TweenOrthoSize: tweens the camera's orthographic size.
using UnityEngine;

public class TweenOrthoSize : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float f)
	{
		Camera c = GetComponent<Camera>();
		if (c != null) c.orthographicSize = from + (to - from) * f;
	}
}
