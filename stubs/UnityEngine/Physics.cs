// Stands in for Unity's Physics: there is no physics scene, so rays hit nothing.
namespace UnityEngine;

public static class Physics
{
	public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = default; return false; }
	public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask = -1) { hitInfo = default; return false; }
	public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = -1) => new RaycastHit[0];
}
