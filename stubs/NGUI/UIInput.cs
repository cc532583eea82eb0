// Stand-in for NGUI's UIInput: holds the typed text and shows it on its label.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public UILabel label;
	[SerializeField] string mText = "";

	// the label showing the text: the child one, made if there is none
	void Awake()
	{
		if (label == null) label = GetComponentInChildren<UILabel>();
		if (label == null) { GameObject go = new GameObject("Label"); go.layer = gameObject.layer; go.transform.parent = transform; label = go.AddComponent<UILabel>(); }
		if (mText != "") label.text = mText;
	}

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; if (label != null) label.text = mText; }
	}
}
