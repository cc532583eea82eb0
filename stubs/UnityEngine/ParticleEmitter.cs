// Stands in for Unity's legacy ParticleEmitter: its energy settings; no particles.
namespace UnityEngine;

public class ParticleEmitter : Component
{
	public float minEnergy = 3f, maxEnergy = 3f;
	public bool emit = true;
}
