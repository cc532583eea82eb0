// Stands in for Unity's ParticleSystem: its timing settings; no particles.
namespace UnityEngine;

public class ParticleSystem : Component
{
	public float startDelay, startLifetime = 5f;
	public bool isPlaying { get; private set; }
	public void Play() => isPlaying = true;
	public void Stop() => isPlaying = false;
}
