/*
 * Plays random voice clips during the first capture until key event 1 stops them. Key events 1 and
 * 2 each hide the current capture panel and show the next.
 */
using UnityEngine;
using System;

public class GuideMovieView2 : MonoBehaviour
{

	public Transform[] captures;
	public AudioSource[] capture1Sounds;
	private int capture1SoundIndex = -1;
	private int captureIndex;
	private bool stopSound;

	void Start ()
	{
		playSound ();
	}

	void OnNextCapture (int keyEvent)
	{
		switch (keyEvent) {
		case 1:
			StopSound ();
			Utils.SetActive (captures[0].gameObject, false);
			Utils.SetActive (captures[1].gameObject, true);
			break;
		case 2:
			Utils.SetActive (captures[1].gameObject, false);
			Utils.SetActive (captures[2].gameObject, true);
			break;
		}
	}

	void OnEndCapture ()
	{
		Debug.Log("end capture");
	}

	/// <summary>
	/// Each call stops the previous clip, plays a random one and schedules itself again after the
	/// clip length plus 1 to 3 seconds. The stopSound flag ends this chain.
	/// </summary>
	void playSound ()
	{
		if (!stopSound) {
			if (capture1SoundIndex != -1) {
				capture1Sounds [capture1SoundIndex].Stop ();
			}
			capture1SoundIndex = UnityEngine.Random.Range (0, capture1Sounds.Length);
			
			Debug.Log ("capture1SoundIndex=" + capture1SoundIndex);
			capture1Sounds [capture1SoundIndex].Play ();
			float length = capture1Sounds [capture1SoundIndex].clip.length;
			Invoke ("playSound", length + UnityEngine.Random.Range (1f, 3f));
		}
	}

	/// <summary>
	/// Sets the flag, cancels the pending call and silences every clip.
	/// </summary>
	void StopSound ()
	{
		stopSound = true;
		CancelInvoke ("playSound");
		for (int i = 0; i < capture1Sounds.Length; i++) {
			capture1Sounds [i].Stop ();
		}
	}
}
