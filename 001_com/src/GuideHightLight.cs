/*
 * Builds a highlight that runs around a target's outline. The box is measured from the target's
 * collider when type is 0 and from its bounds otherwise, and four looping tweens are given its
 * corners.
 */
using UnityEngine;

public class GuideHightLight : AbstractHightLight
{

	public TweenLoop[] loops;

	public override	void create ( Transform t, byte type)
	{
		Vector3 bs = (type == 0)?getColliderSize (t):getBoundSize (t);

		float x = bs.x / 2f;
		float y = bs.y / 2f;
		float z = -1f;

		// Each list holds the same four corners in clockwise order, each starting one corner
		// later, so the four markers trace the outline out of phase. For example, a 200 by 100 box
		// gives corners at x ±100 and y ±50, with z -1 placing them in front of the target.
		Vector3[] ps1 = new Vector3[] { new Vector3 (x, y, z), new Vector3 (x, -y, z), new Vector3 (-x, -y, z), new Vector3 (-x, y, z) };
		Vector3[] ps2 = new Vector3[] { new Vector3 (x, -y, z), new Vector3 (-x, -y, z), new Vector3 (-x, y, z), new Vector3 (x, y, z) };
		Vector3[] ps3 = new Vector3[] { new Vector3 (-x, -y, z), new Vector3 (-x, y, z), new Vector3 (x, y, z), new Vector3 (x, -y, z) };
		Vector3[] ps4 = new Vector3[] { new Vector3 (-x, y, z), new Vector3 (x, y, z), new Vector3 (x, -y, z), new Vector3 (-x, -y, z) };
		
		// Assumes loops holds at least four entries.
		loops [0].positions = ps1;
		loops [1].positions = ps2;
		loops [2].positions = ps3;
		loops [3].positions = ps4;
		
		loops [0].duration = duration;
		loops [1].duration = duration;
		loops [2].duration = duration;
		loops [3].duration = duration;
	
	}

}
