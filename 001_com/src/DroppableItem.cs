/*
 * Passes any dropped object that carries a DraggableItem to doDrop, which subclasses override;
 * other objects are ignored.
 */
using UnityEngine;

public class DroppableItem : MonoBehaviour
{
	void OnDrop(GameObject go)
	{
		DraggableItem item = go.GetComponent<DraggableItem>();
		if (item != null)
		{
			doDrop(item);
		}
	}

	protected virtual void doDrop(DraggableItem dragItem)
	{
	}
}
