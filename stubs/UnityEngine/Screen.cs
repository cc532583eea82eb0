// Stands in for Unity's Screen: a 1280x800 device screen.
namespace UnityEngine;

public static class Screen
{
	public static int width => 1280;
	public static int height => 800;
	public static float dpi => 160f;
	public static int sleepTimeout { get; set; } = -2;
}
