/*
 * Shows a tip string in labelTips and makes it visible; OnReset_ empties and hides it again.
 */
using UnityEngine;

public class HelpMMScript : MonoBehaviour
{
	public UILabel labelTips;

	public void AddHelpTips(string str)
	{
		labelTips.text = str;
		Utils.SetActive(labelTips.gameObject, true);
	}

	public void OnReset_()
	{
		labelTips.text = string.Empty;
		Utils.SetActive(labelTips.gameObject, false);
	}
}
