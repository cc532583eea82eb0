/*
 * Displays a merchant's name and shows or hides the merchant panel; assigning Response fills the
 * name and shows the panel at once.
 */
using UnityEngine;
using com.think.messages;

public class WeiPaiShangRenInfoScript : MonoBehaviour
{
	public GameObject objShangRen;
	public UILabel labelName;

	private OrdnanceBusinessmanResponse response;

	public OrdnanceBusinessmanResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			labelName.text = value.Name;
			OpenShangRen();
		}
	}

	public void OpenShangRen()
	{
		Utils.SetActive(objShangRen, true);
	}

	public void CloseShangRen()
	{
		Utils.SetActive(objShangRen, false);
	}
}
