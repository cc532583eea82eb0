// Stand-in for NGUI's UIDragPanelContents (with this project's guide Notify).
using UnityEngine;

public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel draggablePanel;
	public MonoBehaviour Notify;

	/// <summary>
	/// Presses, drags and scrolls are not passed on to draggablePanel here, unlike NGUI.
	/// </summary>
	void OnClick()
	{
		if (Notify != null) Notify.SendMessage("CallbackNotify");
	}
}
