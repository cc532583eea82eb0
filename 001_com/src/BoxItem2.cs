/*
 * On selection, sends functionName (OnSelectBox by default) to receiver with this item as the
 * argument; without a receiver nothing happens.
 */
using UnityEngine;

public class BoxItem2 : MonoBehaviour
{
	public GameObject receiver;
	public string functionName = "OnSelectBox";

	public void OnSelection()
	{
		if (receiver != null)
		{
			receiver.SendMessage(functionName, this, SendMessageOptions.DontRequireReceiver);
		}
	}
}
