/*
 * Points a guide step at a target and also adds an icon mask prefab under the same parent. Setting
 * GuideItem shows the message, creates the mask and hides any function button the step controls.
 * ResetFunctionButton restores the button and removes the mask.
 */
using UnityEngine;
using com.think.manager.guide;
using System;

public class NewGuideViewScript : MonoBehaviour
{
    public UILabel labelMsg;
    public Transform mTranEffect;
    public Transform mTranParent;
    public bool IsHadMask = true;
    GameObject iconMask;
	private FunctionNotify fn;
	private GuideItem gi;
	
	public Vector3 Target {
		set {
			transform.localPosition = value;
		}
	}

    public GuideItem GuideItem
    {
		set {
			gi = value;
			labelMsg.text = value.Message;

            UnityEngine.Object maskPrefab = Resources.Load("Prefabs/component/IconMask");
            if (maskPrefab != null)
            {
                iconMask = Utils.getInst(transform.parent.gameObject, maskPrefab);
                // The mask takes this view's IsHadMask value, which is true by default.
                iconMask.GetComponent<IconMask>().IsHadMask = this.IsHadMask;
            }

            // Under a NavipaneItem, the mask is raised by 20 units.
            if (transform.parent.gameObject.GetComponent<NavipaneItem>() != null)
            {
                iconMask.transform.AddLocalPositionY(20f);
            }

			if (gi.ControlFunctionId != 0) {
				GuideNotify gn = GuideManager.instance.findNotify (gi.ControlFunctionId);
				if(gn != null){
					fn = gn as FunctionNotify;
					Utils.SetActive(fn.gameObject, false);
					// The button is hidden and shrunk to 0.001 scale until ResetFunctionButton
					// restores its full scale.
					fn.gameObject.transform.localScale = new Vector3(0.001f,0.001f,0.001f);
				}
			}
		}
	}

	void Start () {
		
	}	

	internal void ResetFunctionButton ()
	{
		if (fn != null) {
			Utils.SetActive(fn.gameObject, true);
			fn.gameObject.transform.localScale = Vector3.one;
		}
        // The mask is destroyed, not just hidden, and the field is cleared, so a second call
        // leaves it alone.
        if (iconMask != null)
        {
            Utils.SetActive(iconMask, false);
            Destroy(iconMask);
            iconMask = null;
        }
	}
}
