/*
 * Fills the entry buttons from the function items of group 7 when the viewer starts, and points
 * each filled button's click event back at this viewer. A click passes the button's event key to
 * FunctionManager and then closes this viewer. The static instance keeps the GameObject of the
 * first viewer that started and is not replaced by later ones.
 */
using System.Collections.Generic;

using UnityEngine;

using com.think.data.function;

/// <summary>
/// 活动入口界面
/// </summary>
public class ActivityEnterScirpt : SceneViewer
{
	/// <summary>
	/// 活动入口按钮列表
	/// </summary>
	public UIButtonEventScript[] activityBtns;
	
	public static GameObject instance;
	
	protected override void _OnStart ()
	{
		base._OnStart ();
		
		Init();
		
		if(instance == null)
		{
			instance = gameObject;
		}
	}
	/// <summary>
	/// 初始化
	/// </summary>
	private void Init(){
		List<FunctionItem> items=FunctionManager.instance.getFunctions(7);
		int i=0;
		foreach(FunctionItem item in items){
			// The index only moves when a button is filled, so items beyond the button count are
			// ignored. For example, 5 items and 3 buttons fill 3 buttons, and buttons without an
			// item are left as they were.
			if(i < activityBtns.Length)
				SetButton(activityBtns[i++], item);
		}
	}	
	/// <summary>
	/// 设置按钮
	/// </summary>
	/// <param name="button">Button.</param>
	/// <param name="fi">Resp.</param>
	private void SetButton(UIButtonEventScript button,FunctionItem fi){
		button.receiver = gameObject;
		button.keyEvent = fi.Event;
		Utils.SetActive(button.gameObject, true);
		FunctionNotify fn = button.GetComponent<FunctionNotify>();
		if (fn == null) {
			return;
		}
		// The highlight is only closed when the button now points at a different notify id.
		if (fn.functionId != fi.Notify) {
			fn.CloseHightLight();
		}
		fn.FunctionId = fi.Notify;
	}
	
	private void OnFunction(int keyEvent)
	{
		FunctionManager.instance.OnFunction(keyEvent);
		OnBack();
	}
}
