/*
 * Multiplies a UIPanel's clip height by the resolution size when its clip area matches the
 * 1280x800 base.
 */
using UnityEngine;
using com.galralio.resolution;

public class ResolutionPanelHelp : MonoBehaviour{
	void Awake(){
		float size = ResolutionManager.Instance.GetSize(ResolutionAdapter.isFullScreen);
		Vector2 RESOLUTION = ResolutionAdapter.RESOLUTION;
		
		UIPanel panel = GetComponent<UIPanel>();
        panel = transform.GetComponent<UIPanel>();
		if( panel == null ){
			Debug.LogError(gameObject.name);
			return;
		}
		// For example, size 0.9 turns a 1280x800 clip range into 1280x720; the width is kept.
		if( MyTool.Approximately(panel.clipRange.z, RESOLUTION.x,1.001f) ){
			if( MyTool.Approximately(panel.clipRange.w,RESOLUTION.y,1.001f) ){
				Vector4 range = panel.clipRange;
				range.w *= size;
				panel.clipRange = range;
			}
		}
	}
}
