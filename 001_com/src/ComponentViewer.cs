/*
 * Base scene view component: setting SceneId stores it, then runs the overridable InitSceneId
 * hook.
 */
using UnityEngine;

public class ComponentViewer : MonoBehaviour {
    protected int sceneId;
	
	public int SceneId {
		set{
			sceneId = value; 	
			InitSceneId();
		} 
	}
	
	public SceneViewer ParentViewer {
		get;set;
	}
    
    public bool IsKeep {
        get;set;
    }
   protected virtual void InitSceneId()
   {
     
   }
}
