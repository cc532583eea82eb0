/*
 * OnStart waits duration seconds via Invoke; OnEnd then sends functionName to eventReceiver when
 * both are set, tolerating a missing handler.
 */
using UnityEngine;

public class iTweenSequence : MonoBehaviour
{
	public float duration = 1f;
	public GameObject eventReceiver;
	public string functionName;

	public void OnStart()
	{
		Invoke("OnEnd", duration);
	}

	void OnEnd()
	{
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
		{
			eventReceiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
		}
	}
}
