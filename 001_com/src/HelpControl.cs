using UnityEngine;

public class HelpControl : MonoBehaviour {
	public delegate void MyDelegate();
	public MyDelegate myHelp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// When myHelp is set it runs every frame until it is cleared.
		if (myHelp!=null)
			myHelp();
	}

}
