// Stand-in for NGUI's UIDraggablePanel: holds its drag bounds and moves the panel.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	bool mHasBounds;
	Bounds mBounds;

	// the widgets' bounds unless set
	public Bounds bounds
	{
		get { return mHasBounds ? mBounds : NGUIMath.CalculateRelativeWidgetBounds(transform); }
		set { mBounds = value; mHasBounds = true; }
	}

	// moves the panel by the offset and its clip range the other way, so the view follows
	public void MoveAbsolute(Vector3 offset)
	{
		// The offset is taken as local here, while NGUI converts it from world space.
		transform.localPosition += offset;
		UIPanel p = GetComponent<UIPanel>();
		if (p == null) return;
		Vector4 c = p.clipRange;
		c.x -= offset.x;
		c.y -= offset.y;
		p.clipRange = c;
	}
}
