/*
 * On Awake, publishes this object's transform as the shared root that dragged items are moved
 * under.
 */
using UnityEngine;

public class DragDropRoot : MonoBehaviour
{
	public static Transform root;

	void Awake()
	{
		root = transform;
	}
}
