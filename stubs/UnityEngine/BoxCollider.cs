// Stands in for Unity's BoxCollider: its box, and that box in world space as bounds.
namespace UnityEngine;

public class BoxCollider : Collider
{
	public Vector3 center;
	public Vector3 size = Vector3.one;
	public override Bounds bounds
	{
		get
		{
			// Rotation is ignored here; Unity's bounds enclose the rotated box.
			Vector3 s = Vector3.Scale(transform.lossyScale, size);
			return new Bounds(transform.TransformPoint(center), new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)));
		}
	}
}
