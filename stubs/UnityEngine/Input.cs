// Stands in for Unity's Input: no keyboard, mouse or touch here, so nothing is ever pressed.
namespace UnityEngine;

public static class Input
{
	public static bool GetKey(KeyCode key) => false;
	public static bool GetKeyDown(KeyCode key) => false;
	public static bool GetKeyUp(KeyCode key) => false;
	public static bool GetMouseButton(int button) => false;
	public static bool GetMouseButtonDown(int button) => false;
	public static bool GetMouseButtonUp(int button) => false;
	public static float GetAxis(string axisName) => 0f;
	public static Vector3 mousePosition => Vector3.zero;
	public static int touchCount => 0;
	public static bool anyKeyDown => false;
	public static bool multiTouchEnabled { get; set; }
	public static string inputString => "";
}
