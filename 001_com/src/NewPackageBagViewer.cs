/*
 * Sends a package operation for one bag item, passing the key event, 0, and the item's instance
 * id, slot index and count.
 */
using UnityEngine;
using com.think.messages;

public class NewPackageBagViewer : MonoBehaviour
{
	public void OperationBagItem(int keyEvent, BagResponse response)
	{
		RequestFactory.GetPackageOperation(keyEvent, 0, response.InstanceID, response.Index, response.Nums);
	}
}
