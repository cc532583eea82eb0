/*
 * Base for guide step views. Assigning Response stores the guide item and runs InitGuide. OnNext
 * hands this view back to ParentViewer to advance, and prepareNext is an empty hook for
 * subclasses.
 */
using UnityEngine;
using com.think.manager.guide;

public abstract class GuideComponentView : MonoBehaviour
{
	protected GuideItem response;

	public GuideSceneViewScript ParentViewer { get; set; }

	public GuideItem Response
	{
		get { return response; }
		set
		{
			response = value;
			InitGuide();
		}
	}

	protected virtual void InitGuide()
	{
	}

	protected virtual void prepareNext()
	{
	}

	protected virtual void OnNext()
	{
		if (ParentViewer != null)
		{
			ParentViewer.OnNext(this);
		}
	}
}
