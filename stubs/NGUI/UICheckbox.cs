// Stand-in for NGUI's UICheckbox (with this project's guide Notify): a click toggles it, radio groups uncheck the others, the receiver hears each change.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public UISprite checkSprite;
	public Transform radioButtonRoot;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	public MonoBehaviour Notify;
	[SerializeField] bool mChecked;

	public bool isChecked
	{
		get { return mChecked; }
		set { Set(value); }
	}

	void OnClick()
	{
		if (!enabled || (radioButtonRoot != null && mChecked)) return;
		Set(!mChecked);
		if (Notify != null) Notify.SendMessage("CallbackNotify");
	}

	void Set(bool state)
	{
		if (mChecked == state) return;
		mChecked = state;
		if (state && radioButtonRoot != null)
			foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>())
				if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set(false);
		if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
	}
}
