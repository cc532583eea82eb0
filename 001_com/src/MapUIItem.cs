/*
 * Acts as a HUD label for a map item, showing its name, background and optional resource icon. It
 * reparents itself under HUDRoot once that exists and forwards clicks to MapController. Assigning
 * _Map ensures a collider and adds a UIButtonMessage that calls OnClickMapItemUI, which sends
 * onWorldFightUI for world items or onClickProvince for conquer items. addAwardTip spawns a label
 * that rises and fades in, and the label is destroyed after its tween ends.
 */
using UnityEngine;
using System;
using com.think.data.prefab;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.messages;

public class MapUIItem : MonoBehaviour
{
	public UILabel labelName;
	public UISprite spriteBackground;
	public UISprite spriteResource;
	public UISprite ShowNameSprite;
	public GameObject mScale;
	public bool isCapture = false;
	
	private MapItem2 _map = null;

	public MapItem2 _Map {
		set {
			_map = value;
			// Objects whose name contains "StageName Off" never get a collider added here.
			if (collider == null && !gameObject.name.Contains ("StageName Off")) {
				NGUITools.AddWidgetCollider (gameObject);
			}
			UIButtonMessage btm = gameObject.AddComponent<UIButtonMessage> ();
			btm.functionName = "OnClickMapItemUI";		
		}
	}
	
	public string MapName {
		get {
			return labelName.text;
		}
		set {
			labelName.text = value;
		}
	}
	
	private FunctionNotify notify = null;
	
	public FunctionNotify _Notify {
		get {
			// Every access looks up FunctionNotify again and adds one only if it is missing, so
			// even the getter can add components, including a collider when allowed.
			notify = gameObject.GetComponent<FunctionNotify> ();		
			if (notify == null) {		
				if (collider == null && !gameObject.name.Contains ("StageName Off")) {
					NGUITools.AddWidgetCollider (gameObject);
				}
				notify = gameObject.AddComponent<FunctionNotify> ();
			}
			return notify;
		}	
	}

	public int FunctionId {
		get {		
			return _Notify.functionId;
		}
		
		set {		
			_Notify.functionId = value;
		}
	}

	void Start ()
	{
		setUIRoot ();
	}

	void setUIRoot ()
	{
		// Retries every 0.2 seconds until HUDRoot.go exists, then parents this object under it and
		// resets the scale to one.
		if (HUDRoot.go != null) {
			transform.parent = HUDRoot.go.transform;
			transform.localScale = Vector3.one;
			CancelInvoke ("setUIRoot");
		} else {
			Invoke ("setUIRoot", 0.2f);
		}		
	}

	public void setResourceType (string resourceSpriteName, Vector3 scale, bool isActive)
	{
		if (spriteResource != null) {
			if (isActive) {
				spriteResource.spriteName = resourceSpriteName;
				spriteResource.MakePixelPerfect ();
				Vector3 _localPos = spriteResource.transform.localPosition;
				_localPos.z = -0.03f;
				spriteResource.transform.localPosition = _localPos;
				spriteResource.transform.parent.localScale = scale;
				// The icon's parent object is what gets shown, hidden and scaled, not the sprite
				// itself.
				Utils.SetActive (spriteResource.transform.parent.gameObject, true);
			} else {
				Utils.SetActive (spriteResource.transform.parent.gameObject, false);
			}
		}
		// Name sprites are hidden while mScale is active. Captured items also hide them while
		// ConquerView2 is active.
		if (mScale)
			SetShowName (mScale.activeSelf);
		if (ConquerView2.instance != null && ConquerView2.instance.gameObject.activeSelf && isCapture) {
			SetShowName (true);
		}

		if (spriteResource) {
			// A captured item's resource icon becomes fully transparent.
			spriteResource.color = isCapture ? new Color (0, 0, 0, 0) : new Color (1, 1, 1, 1);
		}
	}

	private void SetShowName (bool isShow)
	{
		// isShow true makes both sprites fully transparent and false makes them opaque white, so
		// "show" hides these sprites.
		ShowNameSprite.color = isShow ? new Color (0, 0, 0, 0) : new Color (1, 1f, 1f, 1);
		spriteBackground.color = isShow ? new Color (0, 0, 0, 0) : new Color (1, 1f, 1f, 1);
	}

	public void addAwardTip (string content)
	{
		GameObject labelObject = new GameObject ("Label - Award");
		labelObject.layer = gameObject.layer;
		labelObject.transform.parent = transform;
		UILabel label = labelObject.AddComponent<UILabel> ();
		label.font = labelName.font;
		
		label.transform.localScale = new Vector3 (38, 38, 1);
		label.transform.localPosition = new Vector3 (0, 40, -0.5f);
		label.color = Color.yellow;
		label.effectStyle = UILabel.Effect.Outline;
		label.effectColor = Color.black;
		
		label.depth = 20;
		label.text = content;
		TweenPosition tp = label.gameObject.AddComponent<TweenPosition> ();
		tp.from = new Vector3 (0, 40, -0.5f);
		tp.to = new Vector3 (0, 120, -0.5f);
		tp.method = UITweener.Method.EaseInOut;
		tp.duration = 1f;
		// When the tween finishes, EndAwardTip is called with the TweenPosition.
		tp.eventReceiver = gameObject;
		tp.callWhenFinished = "EndAwardTip";
		
		TweenAlpha ta = label.gameObject.AddComponent<TweenAlpha> ();		
		ta.from = 0.01f;
		ta.to = 1f;
		ta.duration = 0.3f;		
	}
	
	private void EndAwardTip (TweenPosition pos)
	{		
		GameObject go = pos.gameObject;		
		TweenPosition tpos = go.GetComponent<TweenPosition> ();
		// The tween components are removed at once, and the label object is destroyed 0.2 seconds
		// later.
		DestroyImmediate (tpos);
		TweenScale ts = go.GetComponent<TweenScale> ();
		DestroyImmediate (ts);
		GameObject.Destroy (go, 0.2f);
	}
	
	
	private void OnClickMapItemUI ()
	{
		if (_map != null && MapController.instance != null) {
			if (_map.isWorld ()) {
				MapController.instance.SendMessage ("onWorldFightUI", _map);
			} else {
				// Any item that is not a world item is treated as a ConquerMapItem2.
				MapController.instance.SendMessage ("onClickProvince", _map as ConquerMapItem2);
				(_map as ConquerMapItem2).handleNotify ();
			}
		}
	}
}
