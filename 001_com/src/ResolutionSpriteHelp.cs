/*
 * Scales a UISprite whose local scale is the full 1280x800 base by the resolution size; sprites of
 * any other scale keep it.
 */
using UnityEngine;

public class ResolutionSpriteHelp : MonoBehaviour {
	void Awake(){
		float size = com.galralio.resolution.ResolutionManager.Instance.GetSize(ResolutionAdapter.isFullScreen);
		Vector2 RESOLUTION = ResolutionAdapter.RESOLUTION;
		
		UISprite sprite = GetComponent<UISprite>();
		if( sprite == null ){
			Debug.LogError(gameObject.name);
			return;
		}
		Vector2 scale = (Vector2)sprite.transform.localScale;
		// Mathf.Approximately makes the match nearly exact.
		if( Mathf.Approximately(scale.x,RESOLUTION.x) && Mathf.Approximately(scale.y,RESOLUTION.y) ){
			scale *= size;
			sprite.transform.localScale = (Vector3)scale;
		}

	}
}
