/*
 * Registers handlers that pass messages to their scene views, mostly only when that scene is
 * already open. First recharge, King War sign-up, King War rank and the homage message load their
 * scene instead. Quest lists are built in TaskManager one message at a time, and team dungeon
 * messages go to whichever lobby Lobby finds. kingTitle carries state between messages: a type 8
 * King War response stores the title that a later homage message shows.
 */
using com.think.messages;
using com.think.data.protocol;
using com.think.data.cache.task;

// hand-overs of the team dungeon, King War, daily activity, first recharge and quest lists
public partial class ResponseParser
{
	private string kingTitle;

	partial void RegisterActivities()
	{
		SceneManager sm = SceneManager.Instance;
		On<ActiveDegreeResponse>(r => { DialySceneView v = sm.getSceneViewer<DialySceneView>(61004); if (v) v.Response = r; });
		On<OpenPayAwardResponse>(r => { FirstVipViewScript2 v = sm.loadScene<FirstVipViewScript2>(60078); if (v) v.Response = r; });
		// a quest list comes one quest a message: the first one starts the list
		On<QuestResponse>(ProtocolManager.RESP_QUEST_LIST, r => {
			if (TaskManager.instance.findTaskListByType(r.QuestType) == null) TaskManager.instance.SetTaskList(r.QuestType, new System.Collections.Generic.List<QuestResponse> { r });
			else TaskManager.instance.UpdateTask(r);
		});
		// a quest changed; state 3 = handed in
		On<QuestResponse>(r => {
			if (r.QuestState == 3) TaskManager.instance.RemoveTask(r);
			else TaskManager.instance.UpdateTask(r);
		});
		On<PersonsDungeonResponse>(r => { PropleDungeonViewScript v = Lobby(); if (v) v.Team = r; });
		On<PersonsDungeonPlayersListResponse>(r => { PropleDungeonViewScript v = Lobby(); if (v) v.team.playerListResponse = r; });
		On<PersonsDungeonPlayersResponse>(r => { PropleDungeonViewScript v = Lobby(); if (v) v.team.PlayerResponse = r; });
		On<KingsFightResponse>(r => {
			// ResType picks the view: 0 sign-up, 8 only stores the title, 9 history, 10 and 11
			// rank, 13 the fight log list; any other value updates the info view if it is open.
			switch (r.ResType)
			{
				case 0: sm.loadScene<KingSignUpViewScript>(61007).Response = r; break;
				case 8: kingTitle = r.Title; break;
				case 9: KingHistoryViewScript h = sm.getSceneViewer<KingHistoryViewScript>(60114); if (h) h.Response = r; break;
				case 10: case 11: sm.loadScene<KingWarRankViewScript>(61008).Response = r; break;
				case 13: KingWarFightLogViewScript l = sm.getSceneViewer<KingWarFightLogViewScript>(60116); if (l) l.Response = r.KingsFightLogList; break;
				default: KingWarInfoViewScript i = sm.getSceneViewer<KingWarInfoViewScript>(60111); if (i) i.Response = r; break;
			}
		});
		On<BetMsgResponse>(r => { KingWarBetViewScript v = sm.getSceneViewer<KingWarBetViewScript>(60112); if (v) v.Response = r; });
		// Uses the title from the last type 8 response; until one arrives the title is null.
		On<KingsMoBaiResponse>(r => sm.loadScene<KingChampionViewScript>(61009).SetMbInfo(r, kingTitle));
		// an activity's hint on the HUD; level 0 = the activity is over
		On<SkipHintResponse>(r => {
			if (r.Level > 0) com.think.manager.activite_Server.ActiviteManager.instance.AddSkipHint(r);
			else com.think.manager.activite_Server.ActiviteManager.instance.DelSkipHint(r.Id);
		});
	}

	private PropleDungeonViewScript Lobby()
	{
		// Tries the lobby in scene 61017 first, then the activity lobby in 61018.
		return SceneManager.Instance.getSceneViewer<PropleDungeonViewScript>(61017) ?? SceneManager.Instance.getSceneViewer<PropleDungeonViewScript>(61018);
	}
}
