/*
 * Holds one SkipHintResponse for a list row next to a name label, stored and returned unchanged.
 */
using UnityEngine;
using com.think.messages;

public class ActiviteItemScript : MonoBehaviour
{
	public UILabel labelName;

	private SkipHintResponse response;

	public SkipHintResponse Response
	{
		get { return response; }
		set { response = value; }
	}
}
