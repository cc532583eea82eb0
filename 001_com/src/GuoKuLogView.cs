/*
 * Writes the assigned text into one label and holds no other state.
 */
using UnityEngine;

public class GuoKuLogView : MonoBehaviour {
	public UILabel labelText;
	public string Text{
		set{
			labelText.text = value;
		}
	}
}
