// Stands in for Unity's KeyCode (the keys named by the scripts, with Unity's values).
namespace UnityEngine;

public enum KeyCode
{
	None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Delete = 127, KeypadEnter = 271,
	UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Home = 278, End = 279, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
}
