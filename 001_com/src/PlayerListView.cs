/*
 * Records the role passed to selectPlayer as SelectedRole, replacing any earlier one.
 */
using UnityEngine;

public class PlayerListView : MonoBehaviour
{
	public ServerRole SelectedRole { get; private set; }

	public void selectPlayer(ServerRole response)
	{
		SelectedRole = response;
	}
}
