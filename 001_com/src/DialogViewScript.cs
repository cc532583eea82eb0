/*
 * Drives a confirm/cancel dialog. It fills the description from the DialogItem and reads an
 * optional checkbox. Apply may send a server request or load a scene, chosen by requestType, and
 * then calls back the item's eventReceiver. Both buttons end with addMoveUpAlpha.
 */
using UnityEngine;
using com.think.data.function;
using com.think.data.prefab;
using System;

public class DialogViewScript : AbstractDialogView
{
    public UILabel labelDesc;
    public UILabel labelApply;
    public UILabel labelCancel;

    public Transform transCheckBox;
    UICheckbox checkbox;
    /// <summary>
    /// The checkbox is looked up once in Awake, before Init runs. With no transCheckBox, checkbox
    /// stays null and apply reports the box as unchecked.
    /// </summary>
    void Awake()
    {
        if (transCheckBox != null)
        {
            checkbox = transCheckBox.GetComponent<UICheckbox>();
        }
    }
    protected override void Init()
    {
        labelDesc.text = dialogItem.content;
        if (checkbox != null)
        {
            if (dialogItem.isChecked)
            {
                //如果为打开状态 则关闭它 去判断收不收费的时候有用
                checkbox.isChecked = false;
            }
        }
    }
    void OnCanel()
    {
        // The cancel callback is skipped when there is no receiver or no function name. The dialog
        // still closes either way.
        if (dialogItem.eventReceiver != null && !String.IsNullOrEmpty(dialogItem.cancelFunctionName))
        {
            dialogItem.eventReceiver.SendMessage(dialogItem.cancelFunctionName, SendMessageOptions.DontRequireReceiver);
        }
        addMoveUpAlpha();
    }

    void OnApply()
    {
        bool isChecked = false;
        if (checkbox != null)
        {
            isChecked = checkbox.isChecked;
        }
        // requestType 1 and 2 both build a confirmation request carrying the checkbox state, and
        // queue it through QueueCache. Types 3 to 5 use dialogItem.uid as a scene id or request
        // argument. Any other value sends nothing but still runs the callback below.
        if (dialogItem.requestType == 1 || dialogItem.requestType == 2)
        {
            com.think.io.RequestWrapper requestWrapper;
            RequestFactory.GetConfirmmationRequest(out requestWrapper, dialogItem.confirmType, isChecked);
            com.think.io.QueueCache.instance.sendRequest(requestWrapper);
        }
        else if (dialogItem.requestType == 3)
        {
            SceneManager.Instance.loadScene(dialogItem.uid);
        }
        else if (dialogItem.requestType == 4)
        {
            RequestFactory.sendInquiresFightRequest(dialogItem.uid);
        }
        else if (dialogItem.requestType == 5)
        {
            RequestFactory.sendConfirmmationRequest(dialogItem.confirmType, false, dialogItem.uid);
        }

        if (dialogItem.eventReceiver != null && !String.IsNullOrEmpty(dialogItem.applyFunctionName))
        {
            // The callback argument is picked in order. With CallbackSelection set, the checkbox
            // state is sent. Otherwise eventValue is sent when it is non-null. Failing both, no
            // argument is sent.
            if (dialogItem.CallbackSelection)
            {
                dialogItem.eventReceiver.SendMessage(dialogItem.applyFunctionName, isChecked, SendMessageOptions.DontRequireReceiver);
            }
            else if (dialogItem.eventValue != null)
            {
                dialogItem.eventReceiver.SendMessage(dialogItem.applyFunctionName, dialogItem.eventValue, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                dialogItem.eventReceiver.SendMessage(dialogItem.applyFunctionName, SendMessageOptions.DontRequireReceiver);
            }
        }
        addMoveUpAlpha();
    }
}
