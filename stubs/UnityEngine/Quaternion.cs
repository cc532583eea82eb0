// Stands in for Unity's Quaternion (Euler order as in Unity: z, then x, then y).
using System;

namespace UnityEngine;

/// <summary>
/// Holds a rotation; Euler builds it as y·x·z rotations, and eulerAngles turns it back into degrees
/// within [0, 360).
/// </summary>
public struct Quaternion
{
	public float x, y, z, w;
	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	public static Quaternion identity => new Quaternion(0, 0, 0, 1);

	public static Quaternion Euler(float x, float y, float z)
	{
		float h = Mathf.Deg2Rad * 0.5f;
		Quaternion qx = new Quaternion(MathF.Sin(x * h), 0, 0, MathF.Cos(x * h));
		Quaternion qy = new Quaternion(0, MathF.Sin(y * h), 0, MathF.Cos(y * h));
		Quaternion qz = new Quaternion(0, 0, MathF.Sin(z * h), MathF.Cos(z * h));
		return qy * qx * qz;
	}
	public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);

	public Vector3 eulerAngles
	{
		get
		{
			float sx = Mathf.Clamp(2 * (w * x - y * z), -1, 1), ex, ey, ez;
			ex = MathF.Asin(sx);
			if (MathF.Abs(sx) < 0.99999f)
			{
				ey = MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				ez = MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
			}
			else
			{
				ey = MathF.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
				ez = 0;
			}
			return new Vector3(Deg(ex), Deg(ey), Deg(ez));
		}
		set => this = Euler(value);
	}
	static float Deg(float r) { float d = r * Mathf.Rad2Deg % 360f; if (d < 0) d += 360f; return MathF.Abs(d - 360f) < 1e-3f ? 0 : d; }

	public static Quaternion Inverse(Quaternion q) { float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w; return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n); }
	public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
		a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
		a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
		a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
		a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	public static Vector3 operator *(Quaternion q, Vector3 v)
	{
		var u = new Vector3(q.x, q.y, q.z);
		Vector3 t = 2 * Vector3.Cross(u, v);
		return v + q.w * t + Vector3.Cross(u, t);
	}
	/// <summary>
	/// Takes the absolute dot, so q and -q compare equal, unlike Unity, which compares the signed
	/// dot.
	/// </summary>
	public static bool operator ==(Quaternion a, Quaternion b) => MathF.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w) > 0.999999f;
	public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);
	public override bool Equals(object o) => o is Quaternion q && x == q.x && y == q.y && z == q.z && w == q.w;
	public override int GetHashCode() => HashCode.Combine(x, y, z, w);
}
