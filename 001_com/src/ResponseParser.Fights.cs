/*
 * Caches a plain fight result and lets SceneManager process it. A bloody battle state is cached
 * and shown in scene 50127, which is loaded when not open.
 */
using com.think.messages;

public partial class ResponseParser
{
	partial void RegisterFights()
	{
		On<PlayerFightResponse>(r => {
			GameCache.fightResp = r;
			SceneManager.Instance.processFightResponse();
		});
		On<BloodyBattleResponse>(r => {
			GameCache.BloodyBattle = r;
			Pve3FightView view = SceneManager.Instance.getSceneViewer<Pve3FightView>(50127);
			if (view == null) view = SceneManager.Instance.loadScene<Pve3FightView>(50127);
			view.Response = r;
		});
	}
}
