// Stands in for Unity's WaitForSeconds: a coroutine resumes after this much game time.
namespace UnityEngine;

public sealed class WaitForSeconds : YieldInstruction
{
	internal float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}
