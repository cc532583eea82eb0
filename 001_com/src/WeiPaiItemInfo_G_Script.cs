/*
 * Shows a bag entry's price and, when clicked, forwards that entry to parentViewer's
 * OnPressWeiPaiItem handler.
 */
using UnityEngine;
using com.think.messages;

public class WeiPaiItemInfo_G_Script : MonoBehaviour
{
	public GameObject parentViewer;
	public UILabel labelPrice;

	private OrdnanceBagResponse response;

	public OrdnanceBagResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			labelPrice.text = response.OrdnanceDetail.Exclusive_general + " " + response.OrdnanceDetail.Price;
		}
	}

	void OnClick()
	{
		if (parentViewer != null)
		{
			// DontRequireReceiver means nothing happens if no component handles the message.
			parentViewer.SendMessage("OnPressWeiPaiItem", response, SendMessageOptions.DontRequireReceiver);
		}
	}
}
