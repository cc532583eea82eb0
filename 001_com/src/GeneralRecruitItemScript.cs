using UnityEngine;
using com.think.messages;

public class GeneralRecruitItemScript : MonoBehaviour
{
	public GameObject objGeneral;
	public GameObject notifGeneralRecurit;
	public UILabel labelName;

	private GeneralResponse response;

	public int General_Index { get; set; }
	public bool IsActivite { get; set; }
	public bool IsCallBack { get; set; }
	public bool IsOpen { get; set; }
	public GeneralRecruitViewScript MViewer { get; set; }

	public int FunctionId
	{
		set
		{
			FunctionNotify fn = GetComponent<FunctionNotify>();
			if (fn != null)
			{
				fn.FunctionId = value;
			}
		}
	}

	public GeneralResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			if (value != null)
			{
				labelName.text = value.Name;
			}
		}
	}

	void OnClick()
	{
		if (MViewer != null)
		{
			MViewer.SendMessage("OnSelectGeneral", this, SendMessageOptions.DontRequireReceiver);
		}
	}
}
