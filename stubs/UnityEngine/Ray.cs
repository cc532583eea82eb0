// Stands in for Unity's Ray.
namespace UnityEngine;

/// <summary>
/// Normalizes direction only in the constructor; assigning the field keeps its length, unlike
/// Unity, whose setter normalizes.
/// </summary>
public struct Ray
{
	public Vector3 origin, direction;
	public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	public Vector3 GetPoint(float distance) => origin + direction * distance;
}
