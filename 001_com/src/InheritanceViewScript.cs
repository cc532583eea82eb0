/// <summary>
/// A scene view that only carries a general's id.
/// </summary>
public class InheritanceViewScript : SceneViewer
{
	public int GeneralId { get; set; }
}
