// Stand-in for FingerGestures' GestureRecognizer: there is no touch input here; Raise hands a gesture to the object's scripts as a recognized one is.
using UnityEngine;

public abstract class GestureRecognizer : MonoBehaviour
{
	protected abstract string EventMessageName { get; }

	public void Raise(Gesture gesture)
	{
		SendMessage(EventMessageName, gesture, SendMessageOptions.DontRequireReceiver);
	}
}
