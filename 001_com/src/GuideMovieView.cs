/*
 * Plays an intro made of iTweenSequence steps only on the first run: a saved HadLoad flag sends
 * every later run straight to LoadName. Each sequence calls OnNext when it is done. OnNext shows
 * the next sequence and hides the old one, and after the last sequence it loads the Sync scene.
 */
using UnityEngine;

public class GuideMovieView : MonoBehaviour
{
	public iTweenSequence[] sequences;
	public Camera mCamera;
	public string LoadName;
	private int seqIndex;

	void Start ()
	{
		if(PlayerPrefs.GetInt("HadLoad") != 0){
			Application.LoadLevel(LoadName);
			return;
		}else{
			PlayerPrefs.SetInt("HadLoad", 1);
		}

		setCamera();
		playMovice ();
	}
	
	void setCamera()
	{
		float w = Screen.width;
		float h = Screen.height;

		float ww = w / h;
		float setWW = 1.6f;
		float hh = h / w;
		float setHH = 0.625f;

		// Takes the smaller of two ratios measured against a 1.6 aspect. At 1920x1080, sw is 0.9
		// and sh is about 1.11, so the size is 0.9; at 1280x800 both ratios are 1.
		float sw = setWW / ww;
		float sh = setHH / hh;
		float size = sw > sh ? sh : sw;

		if(mCamera){
			mCamera.orthographicSize = size;
		}
	}
	
	void playMovice ()
	{
		if (sequences.Length > seqIndex) {
			iTweenSequence seq = sequences [seqIndex];
			seq.eventReceiver = gameObject;
			seq.functionName = "OnNext";
			Utils.SetActive (seq.gameObject, true);
			seq.OnStart ();
		}
	}
	
	void OnNext ()
	{
        if (seqIndex + 1 < sequences.Length)
        {
            iTweenSequence seqOld = sequences[seqIndex];
            iTweenSequence seq = sequences[seqIndex + 1];
            seq.eventReceiver = gameObject;
            seq.functionName = "OnNext";

            Utils.SetActive(seq.gameObject, true);
            Utils.SetActive(seqOld.gameObject, false);
            seq.OnStart();

            seqIndex++;
        }
        else
        {
            Application.LoadLevel("Sync");
        }
	}
	
	void afterAlpha ()
	{
		Utils.SetActive (sequences [seqIndex].gameObject, false);
		iTweenSequence seq = sequences [seqIndex + 1];
		seq.OnStart ();
		seqIndex++;
	}
	
	/// <summary>
	/// Skipping jumps to LoadName rather than to Sync.
	/// </summary>
	void OnSkip ()
	{
		Application.LoadLevel(LoadName);
	}
}
