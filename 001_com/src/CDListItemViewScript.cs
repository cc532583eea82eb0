using UnityEngine;
using com.think.messages;

public class CDListItemViewScript : MonoBehaviour
{
	public UILabel labelType;
	public UILabel labelTime;

	private CDTimeResponse response;

	public CDTimeResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			labelTime.text = Utils.GetDurationTimeString(response.CdTime);
		}
	}

	public void SetTipsByColor(int type)
	{
		labelType.color = type == 3 ? Color.green : Color.white;
	}
}
