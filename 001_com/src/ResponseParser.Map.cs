/*
 * Registers hand-overs for player properties, quests, cooldowns, the world map, plunder and
 * cities. Most forward to a cache or to whichever map scene is open, 50110 before 50114.
 * Construction updates are merged into the cached city data.
 */
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data.cache.task;
using com.think.data.prefab;

public partial class ResponseParser
{
	partial void RegisterMap()
	{
		On<PlayerPropertyResponse>(r => {
			PlayerManager pm = PlayerManager.instance;
			// String properties are applied before int ones, and either dictionary may be null.
			if (r.StringProperties != null) foreach (KeyValuePair<byte, string> kv in r.StringProperties) pm.SetProperty((Property)kv.Key, kv.Value);
			if (r.IntProperties == null) return;
			foreach (KeyValuePair<byte, int> kv in r.IntProperties)
			{
				Property p = (Property)kv.Key;
				// The two map ids are also kept in their own fields and are still stored as
				// ordinary properties below.
				if (p == Property.conquerMapId) pm.ConquerCurrentMapId = kv.Value;
				else if (p == Property.worldMapId) pm.WorldCurrentMapId = kv.Value;
				pm.SetProperty(p, kv.Value);
			}
		});
		On<QuestNotifyResponse>(r => TaskManager.instance.UpdateTaskNotify(r));
		// a cooldown started or changed (one a type)
		On<CDTimeResponse>(r => com.think.data.cache.cd.CDTimeManager.instance.UpdateCDTime(r));
		On<WorldCollectResponse>(r => { if (Map() != null) Map().CollectResponse = r; });
		On<WorldCollectListResponse>(r => { if (Map() != null) Map().CollectListResponses = r; });
		On<OpenWorldMapResponse>(r => { if (Map() != null) Map().worldMapResponse = r; });
		// an occupied province's plunder info: the garrison panel of the fight result, whose close ends that screen
		On<PlunderGarrisonResponse>(r => {
			// Uses loadScene rather than a lookup, then instantiates the plunder panel prefab
			// under that screen's tranParnt.
			FightResultOperationScript v = SceneManager.Instance.loadScene<FightResultOperationScript>(60013);
			Utils.getInst(v.tranParnt.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_PLUNDER)).GetComponent<FightPlunder>().Response = r;
		});
		On<PlayerCityResponse>(r => GameCache.playerCities = r);
		On<ConstructResponse>(r => {
			List<ConstructResponse> l = GameCache.playerCities.ConstructResponseList;
			// Replaces the cached construction with the same ConstructType, or appends it if there
			// is none; this needs GameCache.playerCities to be set already.
			int i = l.FindIndex(c => c.ConstructType == r.ConstructType);
			if (i < 0) l.Add(r); else l[i] = r;
			if (BuildInfoViewScript.Exists) BuildInfoViewScript.Instance.Response = r;
		});
	}

	static MapScene Map()
	{
		return SceneManager.Instance.getSceneViewer<MapScene>(50110) ?? SceneManager.Instance.getSceneViewer<MapScene>(50114);
	}
}
