// Stand-in for NGUI's UITable: lays out the active children in columns, each cell as large as its widgets.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Rows always run downward from the table's origin here, while NGUI's UITable also offers an
/// upward direction.
/// </summary>
public class UITable : MonoBehaviour
{
	public int columns;
	public Vector2 padding;
	public bool sorted;
	public bool hideInactive = true;
	public bool repositionNow;

	void Start() { Reposition(); }

	void Update()
	{
		if (repositionNow) { repositionNow = false; Reposition(); }
	}

	public void Reposition()
	{
		List<Transform> list = UIGrid.Children(transform, hideInactive, sorted);
		int n = list.Count, cols = columns > 0 ? columns : System.Math.Max(n, 1);
		Bounds[] b = new Bounds[n];
		float[] w = new float[cols], h = new float[(n + cols - 1) / cols];
		for (int i = 0; i < n; i++)
		{
			b[i] = NGUIMath.CalculateRelativeWidgetBounds(transform, list[i]);
			b[i].center -= list[i].localPosition;
			w[i % cols] = Mathf.Max(w[i % cols], b[i].size.x);
			h[i / cols] = Mathf.Max(h[i / cols], b[i].size.y);
		}
		float yOff = 0f;
		for (int i = 0; i < n; i++)
		{
			int x = i % cols;
			if (x == 0 && i > 0) yOff += h[i / cols - 1] + padding.y * 2f;
			float xOff = 0f;
			for (int k = 0; k < x; k++) xOff += w[k] + padding.x * 2f;
			Vector3 p = list[i].localPosition;
			p.x = xOff + padding.x - b[i].min.x;
			p.y = -yOff - padding.y - b[i].max.y;
			list[i].localPosition = p;
		}
	}
}
