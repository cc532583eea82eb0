/*
 * Setting Response stores the friend and shows the user name. Clicks do nothing until MParnt is
 * assigned, which FriendScript does when it builds the rows.
 */
using UnityEngine;
using com.think.messages;

/// <summary>好友(黑名单)列表的一项, 点击时把自己交给MParnt的OnSelectionFriend</summary>
public class FriendItem : MonoBehaviour
{
	public UILabel labelName;

	public GameObject MParnt;

	private FriendResponse response;
	public FriendResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			labelName.text = response.UserName;
		}
	}

	void OnClick()
	{
		if (MParnt != null) MParnt.SendMessage("OnSelectionFriend", this, SendMessageOptions.DontRequireReceiver);
	}
}
