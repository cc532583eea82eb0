/*
 * Base class for clickable map items. It keeps each item's index, name and UI prefab id, and
 * manages a HUD label created under HUDRoot.go that follows lookAt. showUI and hideUI record the
 * visibility in isShowUI and toggle the label, and resetPrefabId rebuilds the label only while it
 * is shown. Label creation retries every 0.1 s until HUDRoot.go exists. DistanceToScreenCenter is
 * scratch storage that MapController writes before sorting items.
 */
using System;
using UnityEngine;
using com.think.data.prefab;

/// <summary>
/// 
/// The MapItem2 class.
/// 
/// </summary>
public abstract class MapItem2 : MonoBehaviour {
	
	public int index;
	public string mapName;
	public int mapUiPrefabId;
	public Transform lookAt;
	
	public float mDistance;
	protected MapUIItem uiItem;
	protected bool isShowUI;
	
	private Material mMat;
	private Color mColor = Color.white;
	
	public float DistanceToScreenCenter {
		get {
			return mDistance;
		}
		set {
			mDistance = value;
		}
	}
	
	/// <summary>
	/// renderer.material gives this object its own material instance; its colour at wake is kept as
	/// the base colour.
	/// </summary>
	void Awake() {
		mMat = renderer.material;
		mColor = mMat.color;
	}
	
	public abstract bool isWorld();
	
	public virtual void setState(ProvinceState state, bool tween){
	}
	
	public void resetColor() {
	}
	
	public void darkColor() {
		Color c = mColor * 0.65f;
		c.a = mColor.a;
	}
	void processColor(Color c) {
		if(mMat == null){
			mMat = renderer.material;
			mColor = mMat.color;
		}
		
		TweenColor tween = GetComponent<TweenColor>();
		if(tween != null) {
			DestroyImmediate(tween);
		}
		tween = gameObject.AddComponent<TweenColor>();
		tween.from = mMat.color;
		tween.to = c;
		tween.duration = 0.4f;
		tween.eventReceiver = gameObject;
		tween.callWhenFinished = "EndColor";
	}
	
	void EndColor() {
		TweenColor tween = GetComponent<TweenColor>();
		if(tween != null) {
			DestroyImmediate(tween);
		}
	}
	
	public void initUI(string name, int prefabId) {
		mapName = name;
		mapUiPrefabId = prefabId;
		showUI();
	}
	/// <summary>
	/// Rebuilds the label from scratch: the old one is destroyed, a new prefab instance follows
	/// lookAt, and its sprite name is index+20001. One map name swaps in a fixed sprite and makes
	/// the background transparent.
	/// </summary>
	void UpdateMapData() {
		if(HUDRoot.go == null) {
			Invoke("UpdateMapData", 0.1f);
		}else{
			if(uiItem != null) {
				Utils.SetActive(uiItem.gameObject, false);
				Destroy(uiItem.gameObject);
			}
			
			UnityEngine.Object PrefabHead = PrefabComponentManager.instance.GetPrefabComponent(mapUiPrefabId);
			
			var o = Utils.getInst(HUDRoot.go, PrefabHead);
			uiItem = o.GetComponent<MapUIItem>();
			var follow = o.AddComponent<UIFollowTarget>();
			follow.target = lookAt;
			uiItem._Map = this;
			uiItem.MapName = mapName;
			if(uiItem.ShowNameSprite)
			{
				uiItem.ShowNameSprite.spriteName = (index+20001).ToString();
			}
			if(mapName == "主城") {
				uiItem.ShowNameSprite.spriteName = "10066";
				NGUITools.MakePixelPerfect(uiItem.ShowNameSprite.transform);
				uiItem.spriteBackground.color = new Color(0,0,0,0);
			}
		}
	}
	/// <summary>
	/// A hidden item only stores the id; the next showUI builds from it through UpdateMapData2.
	/// </summary>
	public virtual void resetPrefabId(int prefabId) {
		mapUiPrefabId = prefabId;
		if(isShowUI) {
			UpdateMapData();
		}
	}
	/// <summary>
	/// Unlike UpdateMapData, this creates the label once, reuses it afterwards and only
	/// re-activates it.
	/// </summary>
	void UpdateMapData2() {
		if(HUDRoot.go == null) {
			Invoke("UpdateMapData2", 0.1f);
		}else{
			if(uiItem == null) {
			UnityEngine.Object PrefabHead = PrefabComponentManager.instance.GetPrefabComponent(mapUiPrefabId);
			var o = Utils.getInst(HUDRoot.go, PrefabHead);
			uiItem = o.GetComponent<MapUIItem>();
			var follow = o.AddComponent<UIFollowTarget>();
			follow.target = lookAt;
			uiItem._Map = this;
			uiItem.MapName = mapName;
			}
			if(!Utils.IsActive(uiItem.gameObject)) {
				Utils.SetActive(uiItem.gameObject, true);
			}
		}
	}
	/// <summary>
	/// A prefab id of 0 means no label is built, though isShowUI is still set.
	/// </summary>
	public virtual void showUI() {
		isShowUI = true;
		if(mapUiPrefabId != 0) {
			UpdateMapData2();
		}
	}
	public virtual void hideUI() {
		isShowUI = false;
		if(uiItem != null) {
			if(Utils.IsActive(uiItem.gameObject)) {
				Utils.SetActive(uiItem.gameObject, false);
			}
		}
	}
	public void destroyUI() {
		isShowUI = false;
		if(uiItem != null) {
			Utils.SetActive(uiItem.gameObject, false);
			Destroy(uiItem.gameObject);
		}
	}
}
