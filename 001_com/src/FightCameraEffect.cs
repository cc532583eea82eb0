/*
 * Switches a fight camera effect on and off, either through the CameraEffect setter or through the
 * IsStartCameraEffect flag, which Update clears and turns into a toggle. Both paths call
 * UpdateCamera. It replays each size tween forward when turning on and backward when turning off,
 * hides the head camera while the effect is on and sets the motion blur.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class FightCameraEffect : MonoBehaviour {
	
	/// <summary>
	/// 视野切换 效果 .
	/// </summary>
	public TweenOrthoSize[] cameraDistance ;
	
	public MotionBlur cameraMotionBlur;
	public MotionBlur cameraClear;
	
	public Camera cameraHead;

	public float startDuration = 0.7f;
	
	public float endDUnation = 0.2f;
	
	private bool cameraEffect = false ;
	
	/// <summary>
	/// The camera effect.
	/// </summary>
	public bool CameraEffect
	{	
		set
		{
			if(cameraEffect != value)
			{
			    cameraEffect = value ;
				UpdateCamera();
			}
		}
	}
	
	void Update(){
		
		if(IsStartCameraEffect )
		{
			IsStartCameraEffect = false ;
			cameraEffect = !cameraEffect;
			UpdateCamera();
		}
	}
	
	public bool IsStartCameraEffect = false ;
	
	private void UpdateCamera()
	{

		// Turning on uses startDuration and turning off uses endDUnation, so the tweens run at
		// different speeds in each direction.
		float duration = cameraEffect ? startDuration : endDUnation ;

		foreach (TweenOrthoSize sizeCamera in cameraDistance) {
			sizeCamera.duration = duration;
			sizeCamera.Play(cameraEffect);
		}
		
		cameraHead.enabled = !cameraEffect;
		
		cameraMotionBlur.blurAmount = cameraEffect ? 0.8f : 0 ;
		
		cameraMotionBlur.extraBlur = cameraEffect ;
	}
}
