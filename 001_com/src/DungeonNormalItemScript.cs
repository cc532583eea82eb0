/*
 * One general in a dungeon list. Assigning ModeResponse stores the model, wraps it with GeneralId
 * in a new DungeonGeneralResponse and shows the general's name. HasFight toggles the fight marker,
 * and a click sends OnFight with the model to MParnt.
 */
using UnityEngine;
using com.think.messages;

public class DungeonNormalItemScript : MonoBehaviour
{
	public UILabel labelName;
	public GameObject objFight;

	private DungeonGeneralModelResponse modeResponse;
	private bool hasFight;

	public int GeneralId { get; set; }
	public GameObject MParnt { get; set; }
	public DungeonGeneralResponse Response { get; set; }

	public DungeonGeneralModelResponse ModeResponse
	{
		get { return modeResponse; }
		set
		{
			modeResponse = value;
			// GeneralId must be set before ModeResponse, because its value is read into Response
			// at this point.
			Response = new DungeonGeneralResponse { General_id = GeneralId, DungeonGeneralModelResponse = value };
			if (value != null)
			{
				labelName.text = value.GeneralName;
			}
		}
	}

	public bool HasFight
	{
		get { return hasFight; }
		set
		{
			hasFight = value;
			Utils.SetActive(objFight, value);
		}
	}

	void OnClick()
	{
		if (MParnt != null)
		{
			MParnt.SendMessage("OnFight", modeResponse, SendMessageOptions.DontRequireReceiver);
		}
	}
}
