// Stands in for Unity's AudioSource: keeps its settings and whether it plays; no sound is made.
namespace UnityEngine;

public class AudioSource : Behaviour
{
	public AudioClip clip;
	public bool loop, mute;
	public float volume = 1f, pitch = 1f;
	public bool isPlaying { get; private set; }
	public void Play() => isPlaying = clip != null;
	public void Stop() => isPlaying = false;
	public void Pause() => isPlaying = false;
	public void PlayOneShot(AudioClip clip) { }
}
