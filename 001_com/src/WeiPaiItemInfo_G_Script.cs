using UnityEngine;
using com.think.messages;

public class WeiPaiItemInfo_G_Script : MonoBehaviour
{
	public GameObject parentViewer;

	public OrdnanceBagResponse Response { get; set; }

	void OnClick()
	{
		if (parentViewer != null)
		{
			parentViewer.SendMessage("OnSelectItem", this, SendMessageOptions.DontRequireReceiver);
		}
	}
}
