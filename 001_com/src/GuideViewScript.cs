/*
 * Moves a guide pointer to a target and shows the step's message. If the step controls a function
 * button, that button is hidden and shrunk to 0.001 scale until ResetFunctionButton restores it.
 */
using UnityEngine;
using com.think.manager.guide;

public class GuideViewScript : MonoBehaviour
{
	public Direction direction;

	public enum Direction
	{
		Left,
		Right,
		Up,
		Down,
	}

	public UILabel labelMsg;

	private FunctionNotify fn;
	private GuideItem gi;

	public Vector3 Target {
		set {
			transform.localPosition = value;
		}
	}

	public GuideItem GuideItem {
		set {
			gi = value;
			labelMsg.text = gi.Message;
			Debug.LogError(gi.Id + " -- gi.ControlFunctionId : " + gi.ControlFunctionId + " - " + Utils.getCurrentTime());
			if (gi.ControlFunctionId != 0) {
				// The button is touched only when a notify is found for ControlFunctionId.
				GuideNotify gn = GuideManager.instance.findNotify (gi.ControlFunctionId);
				Debug.LogError(" -- gn : " + gn);
				if(gn != null){
					fn = gn as FunctionNotify;
					Utils.SetActive(fn.gameObject, false);
					fn.gameObject.transform.localScale = new Vector3(0.001f,0.001f,0.001f);
				}
			}
		}
	}
	
	internal void ResetFunctionButton ()
	{
		if (fn != null) {
			Utils.SetActive(fn.gameObject, true);
			fn.gameObject.transform.localScale = Vector3.one;
		}
	}

	void Start () {
		
	}	
}
