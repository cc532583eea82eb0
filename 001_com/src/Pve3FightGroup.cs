/*
 * Marks one nine-cell grid as a side of the battle; IsEnemy flags the enemy side.
 */
using UnityEngine;

public class Pve3FightGroup : MonoBehaviour
{
	public bool IsEnemy;
}
