// Stand-in for NGUI's NGUIMath.
using UnityEngine;

public static class NGUIMath
{
	public static Bounds CalculateRelativeWidgetBounds(Transform t)
	{
		return CalculateRelativeWidgetBounds(t, t);
	}

	// bounds of the active widgets under content, in root's local space
	internal static Bounds CalculateRelativeWidgetBounds(Transform root, Transform content)
	{
		UIWidget[] ws = content.GetComponentsInChildren<UIWidget>();
		if (ws.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
		Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
		foreach (UIWidget w in ws)
		{
			Vector2 s = w.relativeSize, o = w.pivotOffset;
			for (int i = 0; i < 2; i++)
			{
				Vector3 c = new Vector3((i - o.x) * s.x, (o.y - 1 + i) * s.y, 0f);
				Vector3 p = root.InverseTransformPoint(w.transform.TransformPoint(c));
				min = Vector3.Min(min, p);
				max = Vector3.Max(max, p);
			}
		}
		return new Bounds((min + max) * 0.5f, max - min);
	}
}
