/*
 * Exposes this object statically on Awake. On destroy it clears the reference only if it still
 * points here, so a newer root is not wiped.
 */
using UnityEngine;

/// <summary>HUDRoot 头顶文字、血条的父节点</summary>
public class HUDRoot : MonoBehaviour {
	public static GameObject go;

	void Awake() {
		go = gameObject;
	}

	void OnDestroy() {
		if (go == gameObject) {
			go = null;
		}
	}
}
