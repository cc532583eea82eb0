using com.think.manager.guide;

public class GuideBoxView : SceneViewer
{
	public UILabel labelMessage;

	private GuideItem guideItem;

	public GuideItem GuideItem
	{
		get { return guideItem; }
		set
		{
			guideItem = value;
			labelMessage.text = value.Message;
		}
	}

	void OnNext()
	{
		OnBack();
		GuideManager.instance.handleGuide(guideItem);
	}
}
