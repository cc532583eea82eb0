/*
 * Base for dialog views. Assigning DialogItem stores the item and runs the subclass's Init hook.
 * addMoveUpAlpha slides the view 60 units up while fading it out over 0.3 seconds. The alpha
 * tween's finish callback then runs OnClose, which hands this view to ParentViewer's OnNext.
 */
using UnityEngine;
using com.think.manager.dialog;

public abstract class AbstractDialogView : MonoBehaviour
{
	protected DialogItem dialogItem;
	/// <summary>
	/// Set on the first addMoveUpAlpha call and never cleared, so repeated calls cannot stack extra
	/// tweens.
	/// </summary>
	private bool closing;

	public GameObject ParentViewer { get; set; }

	public DialogType DialogType { get; set; }

	public DialogItem DialogItem
	{
		get { return dialogItem; }
		set
		{
			dialogItem = value;
			Init();
		}
	}

	protected virtual void Init()
	{
	}

	protected virtual void OnClose()
	{
		if (ParentViewer != null)
		{
			ParentViewer.SendMessage("OnNext", this, SendMessageOptions.DontRequireReceiver);
		}
	}

	public void addMoveUpAlpha()
	{
		if (closing)
		{
			return;
		}
		closing = true;
		Vector3 v = transform.localPosition;
		TweenPosition tp = gameObject.AddComponent<TweenPosition>();
		tp.from = v;
		v.y += 60;
		tp.to = v;
		tp.duration = 0.3f;
		TweenAlpha ta = gameObject.AddComponent<TweenAlpha>();
		ta.from = 1f;
		ta.to = 0f;
		ta.duration = 0.3f;
		ta.eventReceiver = gameObject;
		ta.callWhenFinished = "OnClose";
	}
}
