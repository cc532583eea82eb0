using UnityEngine;
using com.think.messages;

public class FriendScript : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelChat;

	private FriendResponse response;

	public FriendResponse FResponse
	{
		get { return response; }
		set
		{
			response = value;
			labelName.text = response.UserName;
		}
	}

	public void AddChatItem(ChatResponse response)
	{
		labelChat.text = response.Content;
	}
}
