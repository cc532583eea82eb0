using com.think.game.map;

public class NewConquerMapViewScript : SceneViewer
{
	public StrongholdItem SItem { get; set; }
}
