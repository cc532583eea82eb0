/*
 * Interface with a single OnDrop callback that takes the dropped GameObject.
 */
using UnityEngine;

public interface IDroppable
{
	void OnDrop(GameObject go);
}
