/*
 * IsOpen shows the card face up through objGeneral or face down through objBack. Setting
 * IsActivite shows or hides the notification panel, and setting it to true also forces the card
 * face up. Assigning MViewer points every button in that panel at the viewer. Clicking a face-down
 * card makes it the viewer's current index. Closing a card while IsCallBack is set asks the viewer
 * to shuffle 0.3 seconds later.
 */
using UnityEngine;
using com.think.messages;

/// 点将界面的一张武将牌: 翻开/盖上, 点中后显示招募与充军按钮
public class GeneralRecruitItemScript : MonoBehaviour
{
	public GameObject objGeneral;
	public GameObject objBack;
	public GameObject notifGeneralRecurit;
	public UILabel labelName;

	private GeneralResponse response;
	private GeneralRecruitViewScript viewer;
	private bool isActivite;
	/// <summary>
	/// Starts open, matching Awake hiding the back, so isOpen is true before any set.
	/// </summary>
	private bool isOpen = true;

	public int General_Index { get; set; }
	public bool IsCallBack { get; set; }

	public GeneralRecruitViewScript MViewer
	{
		get { return viewer; }
		set
		{
			viewer = value;
			// Includes inactive buttons, so buttons in the still hidden panel are redirected too.
			foreach (UIButtonEventScript b in notifGeneralRecurit.GetComponentsInChildren<UIButtonEventScript>(true)) b.receiver = value.gameObject;
		}
	}

	public bool IsActivite
	{
		get { return isActivite; }
		set
		{
			isActivite = value;
			Utils.SetActive(notifGeneralRecurit, value);
			if (value) IsOpen = true;
		}
	}

	public bool IsOpen
	{
		get { return isOpen; }
		set
		{
			isOpen = value;
			Utils.SetActive(objGeneral, value);
			Utils.SetActive(objBack, !value);
			// Only closing triggers the delayed shuffle; opening never does.
			if (!value && IsCallBack) Invoke("EndFlop", 0.3f);
		}
	}

	public int FunctionId
	{
		set
		{
			FunctionNotify fn = GetComponent<FunctionNotify>();
			if (fn != null) fn.FunctionId = value;
		}
	}

	public GeneralResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			labelName.text = value.Name;
			// The general type serves as the quality index for the name color, so out-of-range
			// types get the first quality color.
			labelName.color = Color_.GetTraitColor(value.General_type);
		}
	}

	void Awake()
	{
		Utils.SetActive(notifGeneralRecurit, false);
		Utils.SetActive(objBack, false);
	}

	private void EndFlop()
	{
		viewer.ShuffleFrame();
	}

	void OnClick()
	{
		// Only face-down cards react to clicks, and only once a viewer is set.
		if (viewer != null && !isOpen) viewer.CurrentGeneralIndex = General_Index;
	}
}
