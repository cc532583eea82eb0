/*
 * Fills this viewer's buttons from the function list for group 8. Each button is wired to call
 * OnFunction with its function's event key. Clicking one runs that function through
 * FunctionManager and closes the viewer.
 */
using UnityEngine;
using com.think.messages;
using System.Collections.Generic;
using com.think.data.function;

public class DialyEnterScript : SceneViewer
{

    public UIButtonEventScript[] DialyBtns;

    private string fcName = "OnFunction";

    protected override void _OnStart()
    {
        base._OnStart();
        Init();
    }
    void Init()
    {
        List<FunctionItem> lists =   FunctionManager.instance.getFunctions(8); 
        int i = 0;
        foreach (FunctionItem fi in lists)
        {
            // Functions beyond the number of buttons are ignored. Buttons with no function keep
            // their current active state.
            if (i < DialyBtns.Length)
            {
                SetButton(DialyBtns[i++],fi);
            }
        }
    }
    void SetButton(UIButtonEventScript btn, FunctionItem fi)
    {
        btn.receiver = gameObject;
        btn.keyEvent = fi.Event;
        btn.functionName = fcName;
        Utils.SetActive(btn.gameObject, true);
    }

    void OnFunction(int keyEvent)
    {
        FunctionManager.instance.OnFunction(keyEvent);
        OnBack();
    }
}
