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
			Invoke("OnBack", item.MinTime);
		}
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
			ParentViewer = null;
		}
	}
}
