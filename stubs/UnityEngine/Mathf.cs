// Stands in for Unity's Mathf.
using System;

namespace UnityEngine;

public struct Mathf
{
	public const float PI = MathF.PI, Deg2Rad = MathF.PI / 180f, Rad2Deg = 180f / MathF.PI, Infinity = float.PositiveInfinity, NegativeInfinity = float.NegativeInfinity;
	public static readonly float Epsilon = float.Epsilon;
	public static float Abs(float f) => Math.Abs(f);
	public static int Abs(int f) => Math.Abs(f);
	public static float Min(float a, float b) => a < b ? a : b;
	public static int Min(int a, int b) => a < b ? a : b;
	public static float Max(float a, float b) => a > b ? a : b;
	public static int Max(int a, int b) => a > b ? a : b;
	public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
	public static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;
	public static float Clamp01(float v) => Clamp(v, 0f, 1f);
	public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
	public static float MoveTowards(float a, float b, float d) => Abs(b - a) <= d ? b : a + Math.Sign(b - a) * d;
	public static bool Approximately(float a, float b) => Abs(b - a) < Max(1E-06f * Max(Abs(a), Abs(b)), 1.1754944E-38f * 8f);
	public static float Sign(float f) => f >= 0f ? 1f : -1f;
	public static float Sqrt(float f) => MathF.Sqrt(f);
	public static float Pow(float f, float p) => MathF.Pow(f, p);
	public static float Sin(float f) => MathF.Sin(f);
	public static float Cos(float f) => MathF.Cos(f);
	public static float Tan(float f) => MathF.Tan(f);
	public static float Atan(float f) => MathF.Atan(f);
	public static float Atan2(float y, float x) => MathF.Atan2(y, x);
	public static float Round(float f) => MathF.Round(f);
	public static float Floor(float f) => MathF.Floor(f);
	public static float Ceil(float f) => MathF.Ceiling(f);
	public static int RoundToInt(float f) => (int)MathF.Round(f);
	public static int FloorToInt(float f) => (int)MathF.Floor(f);
	public static int CeilToInt(float f) => (int)MathF.Ceiling(f);
	/// <summary>
	/// Gives the raw remainder, unlike Unity, which clamps the result to 0..length, so float
	/// rounding here can leave it just outside that range.
	/// </summary>
	public static float Repeat(float t, float length) => t - Floor(t / length) * length;
	public static float PingPong(float t, float length) { t = Repeat(t, length * 2f); return length - Abs(t - length); }
}
