/*
 * Drives the camera from gesture messages sent by the drag, pinch and tap recognizers required on
 * this object. Drag pans the camera, clamped to moveArea's bounds, and sets the IsDragged flag.
 * Pinch passes only the zoom direction on as a tweenFov message. Tap ignores the screen border,
 * raycasts from the main camera and passes any hit object on through OnHitSomething.
 */
using UnityEngine;

/// This is the main class, reacting on all gestures.
[RequireComponent(typeof(Camera))]
[RequireComponent(typeof(DragRecognizer))]
[RequireComponent(typeof(PinchRecognizer))]
[RequireComponent(typeof(TapRecognizer))]
public class FG_Handler : MonoBehaviour {
    
	/// <summary>
	/// Sensitivity is a multiplier for the speed of movement.
	/// </summary>
	public float sensitivity = 1f;
	
	/// <summary>
	/// Camera movement area.
	/// </summary>
	public BoxCollider moveArea;

	private Transform cachedTransform;
	
	private bool mIsDragged = false;
	
	public bool IsDragged{
		get{return mIsDragged;}
		set{mIsDragged = value;}
	}
	
	private void Awake(){
		cachedTransform = transform;
	}

	private void OnPinch(PinchGesture gesture)
	{
		if (!this.enabled) return;
        // Pinch zoom is ignored on the world map; a Delta of exactly 0 sends nothing.
        if (GameCache.IsWorldMap) return;
		if (gesture.Delta > 0) {
			SendMessage("tweenFov", true, SendMessageOptions.DontRequireReceiver);
		} else if (gesture.Delta < 0) {
			SendMessage("tweenFov", false, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private Vector3 idealPos;
	private DragGesture dragGesture;

	private void OnDrag (DragGesture gesture){
		if (!this.enabled) return;
		// An Ended gesture clears dragGesture, so the release frame does not move the camera.
		dragGesture = gesture.State == GestureRecognitionState.Ended ? null : gesture;
		if (dragGesture != null) {
			if (dragGesture.DeltaMove.SqrMagnitude() > 0f) {
				Vector2 move = sensitivity * dragGesture.DeltaMove;
				// Factor in the rig rotation and the current size of the screen
				Vector3 delta = move.x * cachedTransform.right + move.y * cachedTransform.up;
				
				idealPos = cachedTransform.position;
				
				// Subtracting moves the camera opposite to the finger, so the scene appears to
				// follow the touch.
				idealPos -= delta;
				idealPos = ConstrainToMoveArea(idealPos);
				// z is overwritten after clamping, so moveArea's z range has no effect on the
				// final position.
				idealPos.z = cachedTransform.localPosition.z;
				cachedTransform.position = idealPos;
				// Only ever set to true here; clearing it is left to callers through IsDragged.
				mIsDragged = true;
			}
		}
	}

	/// Constrains the params to move area if set.
	private Vector3 ConstrainToMoveArea(Vector3 p){
		if (moveArea){
			Vector3 min = moveArea.bounds.min;
			Vector3 max = moveArea.bounds.max;
			
			p.x = Mathf.Clamp(p.x, min.x, max.x);
			p.y = Mathf.Clamp(p.y, min.y, max.y);
			p.z = Mathf.Clamp(p.z, min.z, max.z);
		}
		return p;
	}
	
	public void setSensitivity(float mSensitivity){
		this.sensitivity = mSensitivity;
	}

	private void OnTap(TapGesture gesture){
		if (!this.enabled) return;
		// Scales a 1280x800 reference band to the current screen. At 1920x1200 the scale is 1.5,
		// so taps count only for x from 300 to 1620 and y from 150 to 1050.
		float scaleX = (float)Screen.width / 1280; 
		float scaleY = (float)Screen.height / 800;

		float x = gesture.Position.x;
		float y = gesture.Position.y;
		if (x < 200 * scaleX || x > 1080 * scaleX || y < 100 * scaleY || y > 700 * scaleY) {
			return;
		}
		// Rays use Camera.main, not necessarily the camera on this object.
		Ray ray = Camera.main.ScreenPointToRay(gesture.Position);
		
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit)) {
			Logger.Log("OnTap hit = " + hit.collider.gameObject + " / " + Time.time);
			// Unlike the pinch message, this SendMessage requires a receiver on this GameObject.
			SendMessage("OnHitSomething", hit.collider.gameObject);
		}
	}
}
