/*
 * Schedules OnEnd through Unity's Invoke for duration seconds after OnStart, then sends
 * functionName to Receiver when both are set.
 */
using UnityEngine;

public class iTweenGroup : MonoBehaviour
{
	public float duration = 1f;
	public GameObject Receiver;
	public string functionName;

	public void OnStart()
	{
		Invoke("OnEnd", duration);
	}

	void OnEnd()
	{
		if (Receiver != null && !string.IsNullOrEmpty(functionName))
		{
			Receiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
		}
	}
}
