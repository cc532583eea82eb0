/*
 * A tip slot that registers with the SceneViewer above it on Start, free and hidden. Setting
 * Message marks it busy and shows the text. After duration seconds OnEndTip frees and hides it and
 * tells the viewer through EndTip.
 */
using UnityEngine;

public class TipItemPosition : MonoBehaviour
{
	public int index;
	public UILabel label;
	public float duration = 2f;

	private SceneViewer viewer;

	public bool IsFree { get; private set; }

	public TipScript.TipMessage Message
	{
		set
		{
			IsFree = false;
			label.text = value.label;
			Utils.SetActive(label.gameObject, true);
			Invoke("OnEndTip", duration);
		}
	}

	void Start()
	{
		IsFree = true;
		Utils.SetActive(label.gameObject, false);
		viewer = GetComponentInParent<SceneViewer>();
		if (viewer != null)
		{
			viewer.registTipItem(this);
		}
	}

	void OnEndTip()
	{
		IsFree = true;
		Utils.SetActive(label.gameObject, false);
		if (viewer != null)
		{
			viewer.EndTip();
		}
	}
}
