/*
 * A loading screen variant. On Init it runs the base lock setup and fills both sides from the
 * cached fight response, with names and friend icons colored by quality. After duration it loads
 * fight scene 50106, hands it the same response and starts the fight.
 */
using System.Collections.Generic;
using com.think.data.cache.lockscene;
using com.think.messages;

/// <summary>
/// 战斗加载: 双方对阵(主公、武将头像), 然后打开战斗场景开打
/// </summary>
public class LoadingFightViewer2 : LoadingTypeViewer
{
	public loadingFightPlayerItem player;
	public loadingFightPlayerItem enemy;
	public float duration = 1f;

	protected override void Init(LockSceneItem item)
	{
		base.Init(item);
		PlayerFightResponse r = GameCache.fightResp;
		Show(player, r.AttackerName, r.AttackerFriend);
		Show(enemy, r.TargetName, r.TargetFriend);
		// GameCache.fightResp must still hold this fight when LoadFight runs, because LoadFight
		// reads it again.
		Invoke("LoadFight", duration);
	}

	private void Show(loadingFightPlayerItem side, string name, Dictionary<byte, FightFriendDataResponse> friends)
	{
		side.MParnt = this;
		side.InitView();
		side.labelName.text = name;
		// Icons fill slots 0, 1, 2 and onward in the dictionary's enumeration order.
		int i = 0;
		foreach (FightFriendDataResponse f in friends.Values)
		{
			side.SetGeneralIcon(i++, f.Icon, Color_.GetTraitColor(f.Category_type), 0);
		}
	}

	private void LoadFight()
	{
		FightView view = SceneManager.Instance.loadScene<FightView>(50106);
		view.Response = GameCache.fightResp;
		view.OnBeginFight();
	}
}
