/*
 * Holds a city's dungeon response. Assigning it shows the flag sprite only when the dungeon can be
 * fought.
 */
using UnityEngine;
using com.think.messages;

public class DungeonCity : MonoBehaviour
{
	public UISprite spriteBackground;
	public UISprite spriteFlag;
	public UILabel labelName;

	private DungeonModelResponse response;

	public int Index { get; set; }

	public DungeonModelResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			Utils.SetActive(spriteFlag.gameObject, response.IsCanFight);
		}
	}
}
