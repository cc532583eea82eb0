/*
 * Setting SItem stores the stronghold and writes its name and boss name into the two labels.
 */
using com.think.game.map;

/// <summary>州郡据点: 名字与守将</summary>
public class NewConquerMapViewScript : SceneViewer
{
	public UILabel labelName;
	public UILabel labelBoss;

	private StrongholdItem sItem;
	public StrongholdItem SItem
	{
		get { return sItem; }
		set
		{
			sItem = value;
			labelName.text = value.StrongholdName;
			labelBoss.text = value.BossName;
		}
	}
}
