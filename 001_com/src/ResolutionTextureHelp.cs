/*
 * Scales a UITexture whose local scale matches the 1280x800 base by the resolution size, with an
 * extra factor for three SDK types.
 */
using UnityEngine;

public class ResolutionTextureHelp : MonoBehaviour {
	void Awake(){
		float size = com.galralio.resolution.ResolutionManager.Instance.GetSize(ResolutionAdapter.isFullScreen);
		Vector2 RESOLUTION = ResolutionAdapter.RESOLUTION;
		
		UITexture texture = GetComponent<UITexture>();
		if( texture == null ){
			Debug.LogError(gameObject.name);
			return;
		}
		Vector2 scale = (Vector2)texture.transform.localScale;
		if( MyTool.Approximately(scale.x,RESOLUTION.x,1.001f) && MyTool.Approximately(scale.y,RESOLUTION.y,1.001f) ){
			scale *= size;
			
			//appsflyer去适配
		if (GameInfo.instance.SdkType == (int)SdkAgent.PlatformType.AppsFlyer 
			    || GameInfo.instance.SdkType == (int)SdkAgent.PlatformType.AppLovin
			|| GameInfo.instance.SdkType == (int)SdkAgent.PlatformType.GameAnalytics )
			{  
				// For example, size 0.9 gives 1152x720, and these SDK types then get 1267.2x792.
				scale *= 1.1f;
			}
			
            texture.transform.localScale = (Vector3)scale;
		}

	}
}
