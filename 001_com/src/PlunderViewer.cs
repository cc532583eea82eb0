/// 国库: the treasury's resources (GuoKuItemView) to gather or plunder, and its log (GuoKuLogView)
public class PlunderViewer : SceneViewer
{
	public static bool isFight;
	public static int resourceType;

	protected override void _OnStart()
	{
		base._OnStart();
		RequestFactory.sendPlayerTreasuryRequest(0, 0, 0);
	}
}
