/*
 * Holds a map region's id, name and camera look-at data, and can create or destroy a HUD label
 * showing mapName that follows this transform.
 */
using UnityEngine;

/// <summary>MapData 这个类用于保存区域的相关信息</summary>
public class MapData : MonoBehaviour {

	/// 区域的ID
	public int mapId = 0;

	/// 区域的名称
	public string mapName;

	/// 视角方向Camera
	public Vector3 lookAtPosition;

	/// 显示的名字的预制体
	public GameObject prefabHUDText;

	public Transform lookAt;

	private HUDText mText;

	private void showHUDText() {
		GameObject hudObject = NGUITools.AddChild(HUDRoot.go, prefabHUDText);
		mText = hudObject.GetComponentInChildren<HUDText>();
		hudObject.AddComponent<UIFollowTarget>().target = transform;
		mText.Add(this.mapName, Color.white, 0f);
	}

	private void hideHUDText() {
		// Hiding does nothing if no label was created. Otherwise the label's object is deactivated
		// and then destroyed.
		if (mText != null) {
			mText.gameObject.SetActive(false);
			Object.Destroy(mText.gameObject);
		}
	}
}
