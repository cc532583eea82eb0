/*
 * On click it sends functionName with keyEvent to receiver, then runs Notify's callback and logs
 * the click. Clicks are ignored while the component is disabled, after setEnable(false), or when
 * no receiver or function name is set. setEnable also toggles the collider; setState only tints
 * the background.
 */
using UnityEngine;

public class UIButtonEventScript : MonoBehaviour
{
	public GameObject receiver;
	public string functionName;
	public int keyEvent;
	public UISprite spriteBackground;

	private bool isEnable = true;

	public FunctionNotify Notify { get; set; }

	public void setEnable(bool enable)
	{
		isEnable = enable;
		Collider c = collider;
		if (c != null)
		{
			c.enabled = enable;
		}
	}

	public void setState(bool state)
	{
		if (spriteBackground != null)
		{
			spriteBackground.color = state ? Color.white : Color.gray;
		}
	}

	void OnClick()
	{
		if (!enabled || !isEnable || receiver == null || string.IsNullOrEmpty(functionName))
		{
			return;
		}
		receiver.SendMessage(functionName, keyEvent, SendMessageOptions.DontRequireReceiver);
		if (Notify != null)
		{
			Notify.CallbackNotify();
		}
		MyTool.SendLog(receiver, gameObject);
	}
}
