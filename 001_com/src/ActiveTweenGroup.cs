/*
 * On enable, restarts every listed tween and, after duration, sends callWhenFinished to
 * eventReceiver. If no tweens were assigned, it uses all UITweeners under this object, including
 * inactive ones. Without an eventReceiver, enabling does nothing.
 */
using UnityEngine;

public class ActiveTweenGroup : MonoBehaviour
{
	public UITweener[] tweens;
	// when enabled: plays once, then tells the receiver after duration
	public GameObject eventReceiver;
	public string callWhenFinished;
	public float duration;

	void OnEnable()
	{
		if (eventReceiver == null) return;
		OnStart();
		Invoke("Finished", duration);
	}

	void Finished()
	{
		// Turning itself off lets a later re-enable run OnEnable, and so the whole sequence,
		// again.
		enabled = false;
		eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
	}

	public void OnStart()
	{
		if (tweens == null)
		{
			tweens = GetComponentsInChildren<UITweener>(true);
		}
		foreach (UITweener t in tweens)
		{
			Utils.SetActive(t.gameObject, true);
			t.Reset();
			t.Play(true);
		}
	}
}
