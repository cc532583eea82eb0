/*
 * Splash screen that waits duration seconds (3 by default) and then loads the "Sync" scene when
 * GameCache.HadRole is set, otherwise the "Movie" scene.
 */
using UnityEngine;

public class LogoView : MonoBehaviour {
	
	public float duration = 3f;
		
	void Start () {
		Invoke("nextScene",duration);
	}
	
	void nextScene () {
        if(GameCache.HadRole){
        UnityEngine.Application.LoadLevel("Sync");
        }else{
		UnityEngine.Application.LoadLevel("Movie");
        }
	}
}
