using com.think.messages;

// hand-overs of the province dungeon map, its events, sweeps and boxes, the hero dungeon and the old dungeon maps
public partial class ResponseParser
{
	partial void RegisterDungeons()
	{
		SceneManager sm = SceneManager.Instance;
		// Cached first, then every open viewer of the map gets it. The province map takes it only
		// at fov index 2.
		On<DungeonMapResponse>(r => {
			GameCache.dungeonMapResponse = r;
			if (DungeonMapViewScript.Exists) DungeonMapViewScript.instance.Response = r;
			DungeonViewScript old = sm.getSceneViewer<DungeonViewScript>(61013);
			if (old) old.initViewInfo();
			DungeonViewer map = sm.getSceneViewer<DungeonViewer>(61014);
			if (map) map.Response = r;
			MapScene province = sm.getSceneViewer<MapScene>(50110);
			if (province && province.mapController.fovIndex == 2) province.Response = r;
		});
		On<DungeonModelResponse>(r => {
			if (DungeonMapViewScript.Exists) DungeonMapViewScript.instance.MapModeResponse = r;
			DungeonViewScript old = sm.getSceneViewer<DungeonViewScript>(61013);
			if (old) old.DungeonResponse = r;
			DungeonViewer map = sm.getSceneViewer<DungeonViewer>(61014);
			if (map) map.DungeonModelResponse = r;
		});
		// a point's generals, with the boxes its cleared generals left
		On<DungeonGeneralListResponse>(r => {
			// Without the dungeon map, the list goes to 60006, which is loaded only when 61013 or
			// 60006 is already open.
			if (!DungeonMapViewScript.Exists)
			{
				if (sm.getSceneViewer(61013) || sm.getSceneViewer(60006)) sm.loadScene<NormalLevelView>(60006).GeneralListResponse = r;
				return;
			}
			// An empty or missing box list leaves the shown boxes as they are. Boxes are set
			// before the general list.
			if (r.AwardBoxList != null && r.AwardBoxList.AwardBoxRensponseList.Count > 0) DungeonMapViewScript.instance.RewardResponse = r.AwardBoxList;
			DungeonMapViewScript.instance.GeneralListResponse = r;
		});
		On<DungeonGeneralModelResponse>(r => {
			if (DungeonMapViewScript.Exists) DungeonMapViewScript.instance.PointModeResponse = r;
			NormalLevelView n = sm.getSceneViewer<NormalLevelView>(60006);
			if (n) n.UpdateDungeonGeneral(r.General_id, r);
		});
		// a won fight's boxes: shown by the fight result, or opened on the map
		On<AwardBoxListRensponse>(r => {
			GameCache.AwardResponse = r;
			if (DungeonMapViewScript.Exists) DungeonMapViewScript.instance.RewardResponse = r;
		});
		On<DungeonFightResponse>(r => {
			// Either auto-fight screen takes the result, with 60217 tried first.
			DungeonAutoFightViewScript v = sm.getSceneViewer<DungeonAutoFightViewScript>(60217) ?? sm.getSceneViewer<DungeonAutoFightViewScript>(60216);
			if (v) v.FResponse = r;
		});
		On<BossDungeonGeneralListResponse>(r => { if (HerolLevelView.Exists) HerolLevelView.instance.BossDungeonListResponse = r; });
		On<BossDungeonGeneralResponse>(r => { if (HerolLevelView.Exists) HerolLevelView.instance.BossDungeonResponse = r; });
		// a screen's reward tips (events, boxes, the province box)
		On<UIHintListResponse>(r => {
			SceneViewer v = null;
			// The first open screen of 60043, 60219 and 60218 takes the tips, else the top viewer
			// does. With neither open, the tips are dropped.
			foreach (int id in new int[] { 60043, 60219, 60218 }) if (v = sm.getSceneViewer(id)) break;
			if (v || (v = sm.getTopViewer())) v.ResponseHint = r;
		});
	}
}
