using UnityEngine;

public class ActiveTweenGroup : MonoBehaviour
{
	public UITweener[] tweens;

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
