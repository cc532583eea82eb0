/*
 * Applies the screen-dependent orthographic size from ResolutionManager to this object's cameras
 * except those carrying CameraExcept, and records the full-screen flag that the other resolution
 * helpers read.
 */
using UnityEngine;
using com.galralio.resolution;

public class ResolutionAdapter : MonoBehaviour {
	public static readonly Vector2 RESOLUTION = new Vector2( 1280 , 800 );
	
	/// <summary>
	/// Stays true until Awake runs on an adapter whose SceneViewer reports otherwise.
	/// </summary>
	public static bool isFullScreen = true ;
	
	void Awake(){
		Camera camera = null;
		
		SceneViewer viewer = GetComponent<SceneViewer>();
		if( viewer == null ){
			viewer = Utils.findParent<SceneViewer>(transform,5);
		}
		if( viewer != null ){
			isFullScreen = viewer.IsFullScreen ;
			camera = viewer.CurrentCamera;
		}else {
			camera = GetComponent<Camera>();
		}
		
		float size = ResolutionManager.Instance.GetSize(isFullScreen);
		
		Camera[] cameras = GetComponentsInChildren<Camera>();
		if( cameras != null ){
			for( int i = 0 , l = cameras.Length ; i < l ; i ++ ){
				CameraExcept cameraExcept = cameras[i].GetComponent<CameraExcept>();
				if( cameraExcept == null ){
					cameras[i].orthographicSize = size;
				}
			}
		}
	}
}
