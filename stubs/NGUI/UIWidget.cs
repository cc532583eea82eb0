// Stand-in for NGUI's UIWidget: holds color, depth and pivot; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = new Color(1f, 1f, 1f, 1f);
	public int depth;
	public Pivot pivot = Pivot.Center;

	public float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	// size in local units before the transform's scale
	public virtual Vector2 relativeSize { get { return new Vector2(1f, 1f); } }

	internal Vector2 pivotOffset { get { return new Vector2((int)pivot % 3 * 0.5f, (int)pivot / 3 * 0.5f); } }

	public virtual void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		p.x = (float)System.Math.Round(p.x);
		p.y = (float)System.Math.Round(p.y);
		transform.localPosition = p;
	}
}
