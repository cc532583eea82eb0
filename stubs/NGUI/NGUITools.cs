// Stand-in for NGUI's NGUITools.
using UnityEngine;

public static class NGUITools
{
	static AudioSource mSound;

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = new Vector3(1f, 1f, 1f);
			go.layer = parent.layer;
		}
		return go;
	}

	// a box collider around the object's widgets
	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null) box = go.AddComponent<BoxCollider>();
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform);
		box.center = b.center;
		box.size = new Vector3(b.size.x, b.size.y, 0f);
		return box;
	}

	public static Camera FindCameraForLayer(int layer)
	{
		foreach (Camera c in Camera.allCameras)
			if ((c.cullingMask & (1 << layer)) != 0) return c;
		return null;
	}

	public static void MakePixelPerfect(Transform t)
	{
		foreach (UIWidget w in t.GetComponentsInChildren<UIWidget>()) w.MakePixelPerfect();
	}

	// widgets here find their panel themselves; nothing to refresh
	public static void MarkParentAsChanged(GameObject go)
	{
	}

	/// <summary>
	/// NGUI plays through the scene's AudioListener, scales by its saved sound volume and skips
	/// volumes at or below 0.01; this stub always plays, on an object of its own.
	/// </summary>
	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		if (clip == null) return null;
		if (mSound == null)
		{
			GameObject go = new GameObject("NGUI Sound");
			Object.DontDestroyOnLoad(go);
			mSound = go.AddComponent<AudioSource>();
		}
		mSound.pitch = pitch;
		mSound.volume = volume;
		mSound.PlayOneShot(clip);
		return mSound;
	}

	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}

	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; i++) SetLayer(t.GetChild(i).gameObject, layer);
	}
}
