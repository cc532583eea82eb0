// Stand-in for NGUI's TweenColor: tweens the widget's colour, or else the renderer's material colour.
using UnityEngine;

public class TweenColor : UITweener
{
	public Color from = new Color(1f, 1f, 1f, 1f);
	public Color to = new Color(1f, 1f, 1f, 1f);

	protected override void OnUpdate(float f)
	{
		Color c = new Color(from.r + (to.r - from.r) * f, from.g + (to.g - from.g) * f, from.b + (to.b - from.b) * f, from.a + (to.a - from.a) * f);
		UIWidget w = GetComponent<UIWidget>();
		Renderer r = GetComponent<Renderer>();
		// A Light's colour is not tweened here, unlike NGUI.
		if (w != null) w.color = c;
		else if (r != null) r.material.color = c;
	}
}
