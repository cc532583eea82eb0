// Stands in for Unity's Bounds: an axis-aligned box.
namespace UnityEngine;

public struct Bounds
{
	public Vector3 center, size;
	public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
	public Vector3 extents { get => size * 0.5f; set => size = value * 2f; }
	public Vector3 min => center - extents;
	public Vector3 max => center + extents;
	public void SetMinMax(Vector3 min, Vector3 max) { size = max - min; center = min + size * 0.5f; }
	public void Encapsulate(Vector3 p) => SetMinMax(Vector3.Min(min, p), Vector3.Max(max, p));
	public bool Contains(Vector3 p) => p.x >= min.x && p.y >= min.y && p.z >= min.z && p.x <= max.x && p.y <= max.y && p.z <= max.z;
}
