/*
 * Only carries an OrdnanceBagResponse set by whoever builds the item.
 */
using UnityEngine;
using com.think.messages;

public class WeiPaiItemInfoScript : MonoBehaviour
{
	public OrdnanceBagResponse Response { get; set; }
}
