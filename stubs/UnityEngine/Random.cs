// Stands in for Unity's Random.
namespace UnityEngine;

public static class Random
{
	static readonly System.Random r = new System.Random();
	/// <summary>
	/// Never reaches 1 here, unlike Unity, where value can be 1.
	/// </summary>
	public static float value => (float)r.NextDouble();
	public static float Range(float min, float max) => min + (max - min) * value;
	public static int Range(int min, int max) => max <= min ? min : r.Next(min, max);
}
