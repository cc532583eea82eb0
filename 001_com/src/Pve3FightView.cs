using System.Collections.Generic;
using com.think.messages;

public class Pve3FightView : SceneViewer
{
	public List<PlayerFightResponse> Fights = new List<PlayerFightResponse>();

	public PlayerFightResponse FightResponse
	{
		set { Fights.Add(value); }
	}
}
