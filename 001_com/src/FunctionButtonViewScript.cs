/*
 * Replays addAnimation from the start when one is assigned; otherwise PlayAddButtonAnimation does
 * nothing.
 */
using UnityEngine;

public class FunctionButtonViewScript : MonoBehaviour
{
	public UITweener addAnimation;

	public void PlayAddButtonAnimation()
	{
		if (addAnimation != null)
		{
			addAnimation.Reset();
			addAnimation.Play(true);
		}
	}
}
