/// <summary>
/// Exposes the live viewer through a static instance, set on awake and cleared on destroy.
/// </summary>
public class CountryAffairsViewer : SceneViewer
{
	public static CountryAffairsViewer instance;

	public static bool Exists
	{
		get { return instance != null; }
	}

	protected override void _OnAwake()
	{
		base._OnAwake();
		instance = this;
	}

	protected override void _OnDestroy()
	{
		base._OnDestroy();
		instance = null;
	}
}
