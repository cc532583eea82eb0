/*
 * Moves the object around positions in a loop, one segment per duration seconds, wrapping from the
 * last point to the first.
 */
using UnityEngine;

public class TweenLoop : MonoBehaviour
{
	public Vector3[] positions;
	public float duration = 1f;

	private float time;

	void Update()
	{
		if (positions == null || positions.Length == 0 || duration <= 0)
		{
			return;
		}
		time += Time.deltaTime;
		float f = time / duration;
		// With 3 positions and f = 2.5, i is 2 and the object is halfway from positions[2] to
		// positions[0].
		int i = (int)f % positions.Length;
		transform.localPosition = Vector3.Lerp(positions[i], positions[(i + 1) % positions.Length], f - (int)f);
	}
}
