/*
 * Plays music and sound clips through an AudioSource on the listener's GameObject, and keeps one
 * live instance across scene loads. When a request arrives while something else plays, the current
 * clip fades out over 1.5 seconds; when that fade ends, StopSoundImmediate stops the source and
 * starts the queued index. New clips fade in over 3 seconds, and GameCache.playAduio gates every
 * play path.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	private static AudioManager mInstance;
	public static AudioManager Instance {
		get {
			return mInstance;
		}
	}
	
	public AudioListener audioListener;
	private bool mIsPlayAudio = false;
	private AudioClip mAudioClip;
	private bool mLoop;
	
	public string[] audioPathes = {
		"Music/1",	
		"Music/2",
		"Music/3-1",
		"Music/3-2",
		"Music/4-1",
		"Music/4-2",
		"Music/5", 
		"Music/6",
		"Sound/10-1",
		"Sound/10-2",
		"Sound/11",
		"Sound/12",
		"Sound/13",
		"Sound/14",
		"Sound/15",
		"Sound/16",
		"Sound/17",
		"Sound/18",
		"Sound/19"
	};
	
	private int cachedAudioClipIndex = -1;
	private bool cachedAudioLoop = true;
	
	public bool IsPlayAudio {
		get {
			return mIsPlayAudio;
		}
	}
	
	void Awake ()
	{
		// Each Awake overwrites the static reference, so the manager that woke most recently
		// becomes Instance.
		mInstance = this;
		DontDestroyOnLoad(gameObject);
	}
	
	/// <summary>
	/// 调用形式：AudioManager.Instance.PlaySound(0, true);
	/// </summary>
	/// <param name="clipIndex"></param>
	/// <param name="loop"></param>
	public void PlaySound(int clipIndex, bool loop) {
		if(GameCache.playAduio) {
			// A different index while playing is only queued. StopSound resets the cache to -1, so
			// the index must be stored after it for StopSoundImmediate to replay it. The same
			// index while playing is ignored.
			if(mIsPlayAudio && cachedAudioClipIndex != clipIndex) {
				StopSound();
				cachedAudioClipIndex = clipIndex;
				cachedAudioLoop = loop;
				return;
			} else if(!mIsPlayAudio) {
				cachedAudioClipIndex = clipIndex;
				// Unlike loadAudioClip, this does not range-check clipIndex, so it must lie within
				// audioPathes.
				AudioClip audioClip = Resources.Load(audioPathes[clipIndex]) as AudioClip;
				if(audioClip != null) {
					PlaySound(audioClip, loop);
				}
			}
		}
	}
	
	public AudioClip loadAudioClip(int clipIndex) {
		if((clipIndex >= 0) && (clipIndex < audioPathes.Length)) {
			return Resources.Load(audioPathes[clipIndex]) as AudioClip;
		}
		return null;
	}

	private void PlaySound(AudioClip clip, bool loop)
	{
		if(GameCache.playAduio) {
			PlaySound(clip, 1f, 0f, loop);
			// Only one tween is kept on this object, so any earlier one is destroyed before the
			// new one is added. Its finish handler is named as a string, so renaming
			// removeTweenVolume or StopSoundImmediate breaks that callback.
			TweenVolume tw = gameObject.GetComponent<TweenVolume>();
			if(tw != null) {
				DestroyImmediate(tw);	
			}
			
			tw = gameObject.AddComponent<TweenVolume>();
			tw.from = 0f;
			tw.to = 1f;
			tw.duration = 3f;
			tw.eventReceiver = gameObject;
			tw.callWhenFinished = "removeTweenVolume";
			tw.Play(true);
		}
	}
	
	public void PlaySound(AudioClip clip, float pitch, float volume, bool loop) {
		// Clip and loop are recorded even when audio is off, so replayAudio can restart them
		// later.
		mAudioClip = clip;
		mLoop = loop;
		if (GameCache.playAduio) {
			AudioSource audio = audioListener.audio;
			if (audio == null) {
				audio = audioListener.gameObject.AddComponent<AudioSource>();
			}
			
			audio.pitch = pitch;
			audio.loop = loop;
			audio.clip = clip;
			audio.volume = volume;
			audio.enabled = true;
			audio.Play();
			mIsPlayAudio = true;
		}
	}
	
	public void StopSound()
	{
		cachedAudioClipIndex = -1;
		TweenVolume tw = gameObject.GetComponent<TweenVolume>();
		if(tw != null) {
			DestroyImmediate(tw);	
		}
		
		tw = gameObject.AddComponent<TweenVolume>();
		tw.duration = 1.5f;
		tw.from = 1f;
		tw.to = 0f;
		tw.eventReceiver = gameObject;
		tw.callWhenFinished = "StopSoundImmediate";
		tw.Play(true);
		
	}
	
	public void StopSoundImmediate()
	{
		AudioSource audio = audioListener.audio;
		if (audio == null) {
			audio = audioListener.gameObject.AddComponent<AudioSource>();
		}
		
		audio.clip = null;
		audio.Stop();
		mIsPlayAudio = false;
		
		if(cachedAudioClipIndex != -1) {
			PlaySound(cachedAudioClipIndex, cachedAudioLoop);	
		}
	}
	
	public void replayAudio(){
		if(mAudioClip!=null){
			PlaySound(mAudioClip,mLoop);
		} 
		
	}
	
	/// <summary>
	/// Stops at once with no fade and leaves the cached index and mAudioClip untouched, so
	/// replayAudio can restart the clip.
	/// </summary>
	public void stopAudio() {
		AudioSource audio = audioListener.audio;
		if (audio == null) {
			audio = audioListener.gameObject.AddComponent<AudioSource>();
		}
		
		audio.Stop();
		mIsPlayAudio = false;
	}
	
	private void removeTweenVolume() {
		TweenVolume tw = gameObject.GetComponent<TweenVolume>();
		if(tw) {
			DestroyImmediate(tw);	
		}
	}
}
