using UnityEngine;

/// <summary>
/// Start and Update are empty; this view adds nothing to SceneViewer.
/// </summary>
public class GeneralAdvancedViewScript : SceneViewer {
    // Use this for initialization

    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
