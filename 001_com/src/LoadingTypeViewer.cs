/*
 * A loading screen held by two locks, one for the network and one for the scene. When both are
 * released it calls ParentViewer.OnBack and drops the reference, so the call happens at most once.
 * Init sets the network lock, and sets the scene lock when a scene id is given. A result-style
 * item without a scene runs EndFight, which releases both locks after the scene cleanup.
 */
using UnityEngine;
using com.think.data.cache.lockscene;

public class LoadingTypeViewer : MonoBehaviour
{
	public UILabel labelTip;

	private bool netLocked;
	private bool sceneLocked;

	public LoadingViewScript ParentViewer { get; set; }

	public LockSceneItem Item
	{
		set { Init(value); }
	}

	public string Tip
	{
		set
		{
			if (labelTip != null)
			{
				labelTip.text = value;
			}
		}
	}

	protected virtual void Init(LockSceneItem item)
	{
		netLocked = true;
		sceneLocked = item.SceneId != 0;
		if (item.MinTime > 0)
		{
			// OnBack runs after MinTime seconds whether or not the locks have been released.
			Invoke("OnBack", item.MinTime);
		}
		if (item.SceneId == 0 && item.Style == LockSceneStyle.RESULT)
		{
			sceneLocked = true;
			Invoke("EndFight", 0.5f);
		}
	}

	// 战斗结算后: 关掉战斗和结果, 回到战斗前的界面
	private void EndFight()
	{
		SceneManager sm = SceneManager.Instance;
		sm.RemoveSceneId(60013);
		sm.RemoveScene(60013);
		sm.RemoveSceneId(50106);
		sm.RemoveScene(50106);
		sm.BackScene();
		sceneLocked = false;
		UnLockNet();
	}

	public virtual void UnLockNet()
	{
		netLocked = false;
		check();
	}

	public virtual void UnLockScene()
	{
		sceneLocked = false;
		check();
	}

	private void check()
	{
		if (!netLocked && !sceneLocked)
		{
			OnBack();
		}
	}

	private void OnBack()
	{
		if (ParentViewer != null)
		{
			ParentViewer.OnBack();
			// Clearing the parent makes any later OnBack, whether from a lock or from the timer,
			// do nothing.
			ParentViewer = null;
		}
	}
}
