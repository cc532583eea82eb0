// Stands in for Unity's Collider (no physics here).
namespace UnityEngine;

public class Collider : Component
{
	public bool enabled { get; set; } = true;
	public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
}
