// Stand-in for NGUI's TweenAlpha: tweens the alpha of the widgets on this object and below.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float f)
	{
		foreach (UIWidget w in GetComponentsInChildren<UIWidget>()) w.alpha = from + (to - from) * f;
	}
}
