/*
 * Destroys its own object destroyTime seconds after Start.
 */
using UnityEngine;

public class SM_destroyThisTimedC : MonoBehaviour
{
	public float destroyTime = 0.5f;
	public float skillTime = 0.5f;

	void Start()
	{
		Destroy(gameObject, destroyTime);
	}
}
