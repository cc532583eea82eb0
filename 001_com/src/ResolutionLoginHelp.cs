/*
 * Multiplies this object's local scale once, at Awake, by the resolution size for the current
 * screen.
 */
using UnityEngine;
using com.galralio.resolution;

public class ResolutionLoginHelp : MonoBehaviour {
	void Awake(){
		float size = ResolutionManager.Instance.GetSize(ResolutionAdapter.isFullScreen);
		Vector2 RESOLUTION = ResolutionAdapter.RESOLUTION;
		transform.localScale *= size;
	}
}
