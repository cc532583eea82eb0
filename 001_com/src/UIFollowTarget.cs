/*
 * Copies the target's world position in LateUpdate, after the usual updates have moved it.
 */
using UnityEngine;

public class UIFollowTarget : MonoBehaviour
{
	public Transform target;

	void LateUpdate()
	{
		if (target != null)
		{
			transform.position = target.position;
		}
	}
}
