/*
 * Drives the map scene by pushing dungeon, collect and world-map server responses into
 * mapController's conquer items and by setting province states and colours from the player's
 * current conquer map. Map ids are one-based while item index is zero-based, so item.index + 1 is
 * compared with MapID. Receiving a collect list schedules WorldMapFunction one second later, which
 * resets province states through OnTopView and then tints the terrain. Focus changes toggle the
 * FG_Handler, which is enabled 0.1 seconds after focus is gained.
 */
using UnityEngine;
using System;
using com.think.data.prefab;
using com.think.data.cache.player;
using com.think.data.cache.general;
using com.think.messages;

public class MapScene : SceneViewer
{
	public MainUI mainUi;
	public MapController mapController;
	private FG_Handler fgHandler;

	public MapScene ()
	{
	}

	private DungeonMapResponse response;
	public DungeonMapResponse Response {
		set {
			response = value;
			mapController.updateDungeonItems (response);
		}
	}

	public WorldCollectResponse CollectResponse {
		set {
			WorldCollectResponse r = value;
			// Stops at the first item whose index + 1 equals MapID, so MapID 3 goes to index 2. If
			// no item matches, the response is dropped.
			for (int i = 0, max = mapController.conquer.items.Length; i<max; i++) {
				if (mapController.conquer.items [i].index + 1 == r.MapID) {
					mapController.conquer.items [i].CollectResponse = r;
					break;
				}
			}
		}
	}

	public WorldCollectListResponse CollectListResponses {
		set {
			WorldCollectListResponse wCollectListr = value;
			if (wCollectListr.WorldCollectList != null) {
				for (int i = 0, max = wCollectListr.WorldCollectList.Count; i<max; i++) {
					for (int ij = 0, maxx = mapController.conquer.items.Length; ij < maxx; ij++) {
						if (mapController.conquer.items [ij].index + 1 == wCollectListr.WorldCollectList [i].MapID) {
							mapController.conquer.items [ij].UpdateCollectResponse (wCollectListr.WorldCollectList [i], wCollectListr.CollectType == 1);
							break;
						}
					}
				}
			}
			// A pending recolour is cancelled before a new one may be scheduled, so several list
			// responses within one second lead to a single WorldMapFunction run.
			CancelInvoke ("WorldMapFunction");
			if (!GameCache.IsWorldMap && mapController.fovIndex == 1)
				Invoke ("WorldMapFunction", 1.0f);
		}	
	}

	void WorldMapFunction ()
	{
		if (mapController.fovIndex == 1) {	
			OnTopView ();
			// Current is zero-based, so ConquerCurrentMapId 5 gives 4. Items with index below 4
			// get colour 1, index 4 gets 0, and later items get 2.
			var Current = PlayerManager.instance.ConquerCurrentMapId - 1;
			for (int i = 0, max = mapController.conquer.items.Length; i < max; i++) {
				// The terrain name is the object name with the " (ConquerMapItem2)" suffix
				// removed.
				string name = mapController.conquer.items [i].name.Replace (" (ConquerMapItem2)", string.Empty);
				if (mapController.conquer.items [i].index == Current) {
					mapController.conquer.items [i].SetTerrainColor (name, (byte)0);
				} else if (mapController.conquer.items [i].index < Current) {
					mapController.conquer.items [i].SetTerrainColor (name, (byte)1);
				} else {
					mapController.conquer.items [i].SetTerrainColor (name, (byte)2);
				}
			}
		}		
	}

	public OpenWorldMapResponse worldMapResponse {
		set {
			// Setting world-map mode makes OnTopView and the collect-list scheduling do nothing
			// from then on.
			GameCache.IsWorldMap = true;
			OpenWorldMapResponse r = value;

			MainUI mUI = GetComponentView<MainUI> ();
			mUI.m_Information.ShowCountryInfro (r, value.ValidTime);
			mUI.AddCountryBanner (r.ClanId);
			// Keys 1 to 3 of ClanMapsMap are read. Each listed map id is one-based, so id 7
			// colours item 6 with the key's country colour.
			for (int i = 1; i < 4; i++) {
				var clanMaps = r.ClanMapsMap [i];
				foreach (var cItem in clanMaps) {
					mapController.conquer.items [cItem - 1].SetCountryColor (i);
				}
			}
		}
	}

	override protected void _OnAwake ()
	{
		base._OnAwake ();
		fgHandler = mapController.GetComponent<FG_Handler> ();
	}

	override protected void _OnStart ()
	{
		base._OnStart ();
		RequestFactory.sendWorldCollectRequest (3, 0);
	}

	override protected void _OnEable ()
	{
		base._OnEable ();
		SceneManager.Instance.PlaySound (1, true);
	}
	#region SCENE START&END
	public override void setFocus (bool isFocus)
	{
		if (isFocus) {
			OnTopView ();
			// The handler is enabled with a delay, and losing focus cancels any pending enable
			// before disabling it.
			Invoke ("setFGHanderEnable", 0.1f);
		} else {
			CancelInvoke ("setFGHanderEnable");
			fgHandler.enabled = false;
		}
	}

	void setFGHanderEnable ()
	{
		fgHandler.enabled = true;
	}

	void OnTopView ()
	{
		if (!GameCache.IsWorldMap) {
			if (mapController.fovIndex == 1) {		
				var Current = PlayerManager.instance.ConquerCurrentMapId - 1;
				for (int i = 0, max = mapController.conquer.items.Length; i<max; i++) {	
					// Compares the array position i, not item.index, so the items array must be in
					// map order.
					ProvinceState state = i > Current ? ProvinceState.Lock : (i < Current ? ProvinceState.UnLock : ProvinceState.Current);
					mapController.conquer.items [i].setState (state, false);
				}	
			}
		}
	}

	public void InProvince ()
	{
		mapController.InProvince ();
	}

	public void CameraMove (bool vaule)
	{
		mapController.tweenFov1 (vaule);
	}
	#endregion
}
