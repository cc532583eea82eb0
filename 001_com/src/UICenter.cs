/*
 * Moves the draggable panel found within ten parents of go by minus go's local position.
 */
using UnityEngine;

public static class UICenter
{
	public static void Recenter(GameObject go)
	{
		UIDraggablePanel panel = Utils.findParent<UIDraggablePanel>(go.transform, 10);
		if (panel != null)
		{
			panel.MoveAbsolute(-go.transform.localPosition);
		}
	}
}
