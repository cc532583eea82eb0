// Stands in for Unity's Physics: there is no physics scene; a ray hits the collider that the start's touch
// points at (Touched, not in Unity), once, and nothing else.
namespace UnityEngine;

public static class Physics
{
	public static Collider Touched;

	public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit { collider = Touched }; Touched = null; return hitInfo.collider != null; }
}
