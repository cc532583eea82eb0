using UnityEngine;
using com.think.data.cache.all;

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
