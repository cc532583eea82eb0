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
	private List<DungeonModelResponse> dungeonModels = new List<DungeonModelResponse>();

	public ProvinceState State { get; private set; }
	public MapDataManager.DataMapConquerItem Data { get; set; }
	public WorldCollectResponse CollectResponse { get; set; }

	public int MapID
	{
		get { return index + 1; }
	}

	public override bool isWorld()
	{
		return false;
	}

	public override void setState(ProvinceState state, bool tween)
	{
		State = state;
	}

	public void UpdateCollectResponse(WorldCollectResponse response, bool isGot)
	{
		CollectResponse = response;
		gotResource = isGot;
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
			t.renderer.material.color = type == 0 ? Color.white : (type == 1 ? Color.red : Color.gray);
		}
	}

	public void SetCountryColor(int country)
	{
		curCountry = country;
		if (renderer != null)
		{
			renderer.material.color = country == 1 ? Color.red : (country == 2 ? Color.blue : Color.green);
		}
	}

	public void setDungeonModelItem(DungeonModelResponse r, int i)
	{
		while (dungeonModels.Count <= i)
		{
			dungeonModels.Add(null);
		}
		dungeonModels[i] = r;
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
		CollectResponse = null;
		gotResource = false;
		dungeonModels.Clear();
	}
}
