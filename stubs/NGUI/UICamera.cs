// Stand-in for NGUI's UICamera: keeps the list of UI cameras and the last hit.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static List<UICamera> CameraList = new List<UICamera>();
	public static RaycastHit lastHit;

	public LayerMask eventReceiverMask;

	void Awake() { CameraList.Add(this); }

	void OnDestroy() { CameraList.Remove(this); }
}
