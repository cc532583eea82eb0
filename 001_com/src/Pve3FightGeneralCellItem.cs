/*
 * One of a Pve3FightView grid's nine cells: Place sets its index, and its dead marker is shown or
 * hidden.
 */
using UnityEngine;

public class Pve3FightGeneralCellItem : MonoBehaviour
{
	public byte index;
	public GameObject objDead;

	public Pve3FightGroup Group
	{
		get { return GetComponentInParent<Pve3FightGroup>(); }
	}

	public void createDeadAnim()
	{
		Utils.SetActive(objDead, true);
	}

	public void resetAlive()
	{
		Utils.SetActive(objDead, false);
	}
}
