/*
 * Setting Points creates one prefabPoint under this object for each path point, at its stored
 * position, and names each "Point" plus its index. A group without a points list adds nothing.
 */
using UnityEngine;
using com.think.game.map;

/// <summary>副本地图上两座城之间的路点</summary>
public class DungeonPoints : MonoBehaviour
{
	/// 路点的模板
	public GameObject prefabPoint;

	public int from;

	public int to;

	public MapItem.PointGroup Points
	{
		set
		{
			if (value.points == null) return;
			foreach (MapItem.Point p in value.points)
			{
				Utils.getInst(gameObject, prefabPoint, new Vector3(p.position_x, p.position_y, p.position_z)).name = "Point" + p.index;
			}
		}
	}
}
