// Stands in for Unity's AudioClip: a blank placeholder sound.
namespace UnityEngine;

public class AudioClip : Object
{
	public float length { get; set; }
}
