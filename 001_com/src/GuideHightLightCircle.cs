/*
 * Places two markers at the left and right edges of a measured target and spins this object around
 * them. Each finished rotation tween schedules the next one.
 */
using UnityEngine;

public class GuideHightLightCircle : AbstractHightLight
{

	public Transform[] trans;
	private int index = 0;
	private int[] circles = new int[]{ 0, 180, 360};

	public override	void create ( Transform t, byte type)
	{
		Vector3 bs = (type == 0)?getColliderSize (t):getBoundSize (t);
		
		float x = bs.x / 2f;
		float z = -1f;

		trans [0].localPosition = new Vector3 (x, 0, z);
		trans [1].localPosition = new Vector3 (-x, 0, z);
		index = 0;
		OnNext ();
	}
	
	void OnNext ()
	{
		// The previous tween is removed first so that only one rotation drives the object.
		TweenRotation tr = GetComponent<TweenRotation>();
		if (tr)
			GameObject.DestroyImmediate (tr);
		
		tr = gameObject.AddComponent <TweenRotation> ();
		// index runs 0, 1, 0 and so on, so the tweens go from 0 to 180, then 180 to 360, then
		// start again from 0. The result is a continuous turn in half-circle steps.
		tr.from = new Vector3 (0, 0, circles[index]);
		tr.to = new Vector3 (0, 0, circles[(index + 1 >= circles.Length)?0:index + 1]);
		tr.duration = duration;
		tr.eventReceiver = gameObject;
		tr.callWhenFinished = "OnNext";
		
		index ++;
		if (index >= circles.Length -1) {
			index = 0;
		}
	}

}
