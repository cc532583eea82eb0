/// <summary>
/// A scene view whose write-only Content sets the text of labelContent.
/// </summary>
public class DungeonInfoView : SceneViewer
{
	public UILabel labelContent;

	public string Content
	{
		set { labelContent.text = value; }
	}
}
