/*
 * Registers the general-related hand-overs. Cache changes go to GeneralManager or GameCache, and
 * each answer reaches its screen only if that screen is open.
 */
using com.think.messages;
using com.think.data.cache.general;
using com.think.data.prefab;

public partial class ResponseParser
{
	partial void RegisterGenerals()
	{
		GeneralManager gm = GeneralManager.instance;
		On<GeneralResponse>(r => gm.UpdateGeneral(r));
		On<RecruitGeneralResponse>(r => {
			if (r.IsSuccess && !r.IsRecruit) gm.RemoveGeneral(r.General_id);
		});
		On<PlayerRecruitGeneralResponse>(r => {
			// Types 5 and 6 go only to the recruit screen and are dropped when it is closed; they
			// never touch the cache or scene 60017.
			if (r.Type == 5 || r.Type == 6)
			{
				if (!RecruitViewScript.Exists) return;
				if (r.Type == 5) RecruitViewScript.Instance.ExchangeResponse = r;
				else RecruitViewScript.Instance.UpdageRecruitItem(r.GeneralId);
				return;
			}
			// Only types below 2 replace the cached recruit list; every other type still goes to
			// the screen.
			if (r.Type < 2) GameCache.RecruitGeneralList = r;
			GeneralRecruitViewScript v = SceneManager.Instance.getSceneViewer<GeneralRecruitViewScript>(60017);
			if (v != null) v.Response = r;
		});
		On<EmbattleListResponse>(r => {
			MatrixViewScript v = SceneManager.Instance.getSceneViewer<MatrixViewScript>(60005);
			if (v != null) v.EmbattleListResponse = r;
		});
		On<InvestitureResponse>(r => {
			InvestitureViewSript v = SceneManager.Instance.getSceneViewer<InvestitureViewSript>(60003);
			if (v != null) v.Response = r;
		});
		On<UniqueSkillResponse>(r => {
			if (UniqueSkillViewer.Instance != null) UniqueSkillViewer.Instance.Add(r);
		});
	}
}
