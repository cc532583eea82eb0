// Stands in for Unity's RaycastHit.
namespace UnityEngine;

public struct RaycastHit
{
	public Collider collider;
	public Vector3 point, normal;
	public float distance;
	public Transform transform => collider?.transform;
}
