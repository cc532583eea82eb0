/*
 * Moves an object by drag deltas. The first drag step saves the original parent and local
 * position, then reparents the object to DragDropRoot.root if one exists. Releasing the press
 * calls Drop. The default Drop only sends the item Back when it is still under the drag parent, so
 * a drop target that has reparented it keeps it.
 */
using UnityEngine;

public class DraggableItem : MonoBehaviour
{
	private Transform parent;
	private Transform dragParent;
	private Vector3 position;

	public bool IsDragging { get; private set; }

	public bool SkipDragSelf { get; set; }

	void OnDrag(Vector2 delta)
	{
		if (SkipDragSelf)
		{
			return;
		}
		if (!IsDragging)
		{
			IsDragging = true;
			parent = transform.parent;
			position = transform.localPosition;
			if (DragDropRoot.root != null)
			{
				transform.parent = DragDropRoot.root;
			}
			// Recorded after the reparent, so it holds the root, or the original parent when there
			// is no root.
			dragParent = transform.parent;
		}
		transform.localPosition += new Vector3(delta.x, delta.y, 0f);
	}

	void OnPress(bool isPressed)
	{
		if (!isPressed && IsDragging)
		{
			Drop();
			IsDragging = false;
		}
	}

	protected virtual void Drop()
	{
		if (transform.parent == dragParent)
		{
			Back();
		}
	}

	public void Back()
	{
		if (parent != null)
		{
			transform.parent = parent;
			transform.localPosition = position;
		}
	}
}
