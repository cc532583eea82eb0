/*
 * Supplies LocationManager with NGUI-based callbacks: prepare installs handlers that read and
 * write UILabel text and that create or clear per-layer UI roots, which are cached in roots.
 */
using System.Collections.Generic;
using com.think.location;
using UnityEngine;

public class LocationPrepareHelper : LocationPrepare {
	private List<Component> roots = new List<Component>();

	public override void prepare()
	{
		LocationManager.Instance.onClearRoots = _clearRoots;
		LocationManager.Instance.onCreateRootComponent = _createRootComponent;
		
		LocationManager.Instance.onGetTextComponentValue = _getTextValue;
		LocationManager.Instance.onSetTextComponentValue = _setTextValue;
		LocationManager.Instance.onSetTextComponentValueInEditor = _setTextValueInEditor;

	}
	
	/// <summary>
	/// The exact type test skips UILabel subclasses, so any other component reads as an empty
	/// string.
	/// </summary>
	private void _getTextValue(Component c ,out string value)
	{
		if( c.GetType() == typeof(UILabel) )
		{
			UILabel label = c as UILabel;
			value = label.text;
		}
		else
		{
			value = string.Empty;
		}
	}
	
	/// <summary>
	/// Writes only to components whose type is exactly UILabel; anything else logs an error and is
	/// left unchanged.
	/// </summary>
	private void _setTextValue( Component c ,string value )
	{
		if( c.GetType() == typeof(UILabel) )
		{
			UILabel label = c as UILabel;
			label.text = value;
		}
		else
		{
			Debug.LogError("setTextValue error component is not UILabel");
		}
	}
	
	/// <summary>
	/// Follows the same rule as _setTextValue.
	/// </summary>
	private void _setTextValueInEditor( Component c ,string value )
	{
		if( c.GetType() == typeof(UILabel) )
		{
			UILabel label = c as UILabel;
			label.text = value;
		}
		else
		{
			Debug.LogError("setTextValue error component is not UILabel");
		}
	}

	/// <summary>
	/// Returns the first cached root on the given layer; otherwise it builds an inactive GameObject
	/// with a fixed-size UIRoot of height 800 and a UIPanel, caches it and returns it.
	/// </summary>
	private void _createRootComponent(int layer,out Component root){
		for(int i=0,l=roots.Count; i<l; i++){
			if(roots[i].gameObject.layer == layer){
				root = roots[i];
				return;
			}
		}
        string layerStr = LayerMask.LayerToName(layer);
        string objName = "UI Rootc(2D) - " + layerStr;
		GameObject go = new GameObject(objName);
		go.layer = layer;
		UIRoot r = go.AddComponent<UIRoot>();
		r.automatic = false;
		r.scalingStyle = UIRoot.Scaling.FixedSize;
		r.manualHeight = 800;
		r.minimumHeight = 1 ;
		go.AddComponent<UIPanel>();
		roots.Add(r);
		go.SetActive( false );
		root = r ;
	}
	
	private void _clearRoots(){
		if(roots!=null&&roots.Count>0){
			for(int i=0,l=roots.Count; i<l; i++){
				// Roots already destroyed elsewhere fail Unity's null check and are skipped before
				// the list is emptied.
				if(roots[i]){
					DestroyImmediate(roots[i].gameObject);
				}
			}
			roots.Clear();
		}
	}
}
