// Stands in for Unity's AudioListener (no sound output here).
namespace UnityEngine;

public class AudioListener : Behaviour
{
	public static float volume { get; set; } = 1f;
}
