/*
 * A province tile on the conquest map. setState swaps its prefab according to the state, and
 * collect responses drive the resource icon on uiItem. setDungeonModelItem lazily builds child
 * ConquerPointItem2 objects, one per point index, and binds each to this tile and its map data.
 * Release drops the collect state and destroys every point, so the points are rebuilt on the next
 * setDungeonModelItem call. gotResource only becomes true through UpdateCollectResponse with isGot
 * set.
 */
using System.Collections.Generic;
using UnityEngine;
using com.think.game.map;
using com.think.messages;

public class ConquerMapItem2 : MapItem2
{
	public float fov = 30f;
	public int curCountry;
	public bool isFighting;
	public bool isCaptured;
	public GameObject focuse;

	private bool gotResource;
	private List<ConquerPointItem2> points = new List<ConquerPointItem2>();
	private WorldCollectResponse collectResponse;

	public ProvinceState State { get; private set; }
	public MapDataManager.DataMapConquerItem Data { get; set; }
	/// 收集完成
	public WorldCollectResponse CollectResponse
	{
		get { return collectResponse; }
		set
		{
			collectResponse = value;
			// Assigning through the property always clears the got flag, and a non-null response
			// also calls setResourceType with no type; UpdateCollectResponse sets both the
			// response and the flag.
			gotResource = false;
			if (uiItem != null && value != null)
			{
				uiItem.setResourceType(null, Vector3.one, false);
			}
		}
	}

	public int MapID
	{
		// index is zero-based while map ids start at one, so index 0 gives MapID 1.
		get { return index + 1; }
	}

	public override bool isWorld()
	{
		return false;
	}

	public override void setState(ProvinceState state, bool tween)
	{
		State = state;
		// UnLock uses prefab 40503, Current uses 40502, and every other state uses 40501.
		resetPrefabId(state == ProvinceState.UnLock ? 40503 : (state == ProvinceState.Current ? 40502 : 40501));
	}

	public void UpdateCollectResponse(WorldCollectResponse response, bool isGot)
	{
		collectResponse = response;
		gotResource = isGot;
		// A non-empty banner name marks the province as captured.
		isCaptured = !string.IsNullOrEmpty(response.Banner_name);
		if (uiItem != null)
		{
			uiItem.isCapture = isCaptured;
			uiItem.setResourceType("10031", Vector3.one, isGot);
		}
	}

	public bool isGotResource()
	{
		return gotResource;
	}

	public void SetTerrainColor(string name, byte type)
	{
		Transform t = transform.Find(name);
		if (t != null && t.renderer != null)
		{
			// Type 0 is white, 1 is red and any other value is grey; nothing happens if the child
			// or its renderer is missing.
			t.renderer.material.color = type == 0 ? Color.white : (type == 1 ? Color.red : Color.gray);
		}
	}

	public void SetCountryColor(int country)
	{
		curCountry = country;
		if (renderer != null)
		{
			// Country 1 is red, 2 is blue and any other value is green.
			renderer.material.color = country == 1 ? Color.red : (country == 2 ? Color.blue : Color.green);
		}
	}

	public void setDungeonModelItem(DungeonModelResponse r, int i)
	{
		// Grows the list up to index i, so i = 3 with two existing points creates Point2 and
		// Point3. Each new point takes the map data entry with the same index, or null when Data
		// is missing or too short.
		while (points.Count <= i)
		{
			GameObject go = new GameObject("Point" + points.Count);
			go.transform.parent = transform;
			ConquerPointItem2 point = go.AddComponent<ConquerPointItem2>();
			point.ParentMapItem = this;
			point.Index = points.Count;
			point.Data = Data != null && points.Count < Data.point.Count ? Data.point[points.Count] : null;
			points.Add(point);
		}
		// The point is released before the new response is assigned, so reusing an index starts
		// from a reset point.
		points[i].Release();
		points[i].Response = r;
	}

	public void setFocuseItem(bool isFocuse)
	{
		Utils.SetActive(focuse, isFocuse);
	}

	public void resetFocuseItem()
	{
		Utils.SetActive(focuse, false);
	}

	public void handleNotify()
	{
		FunctionNotify fn = GetComponent<FunctionNotify>();
		if (fn != null)
		{
			fn.CallbackNotify();
		}
	}

	public void Release()
	{
		collectResponse = null;
		gotResource = false;
		foreach (ConquerPointItem2 point in points)
		{
			point.Release();
			// Points are destroyed as well as released, and the list is cleared, so indexes
			// restart from zero.
			Destroy(point.gameObject);
		}
		points.Clear();
	}
}
