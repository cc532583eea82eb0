/// <summary>
/// Publishes the live viewer as the static Instance between its awake and destroy hooks.
/// </summary>
public class CountryViewer : SceneViewer
{
	public static CountryViewer Instance;

	public static bool Exists
	{
		get { return Instance != null; }
	}

	protected override void _OnAwake()
	{
		base._OnAwake();
		Instance = this;
	}

	protected override void _OnDestroy()
	{
		base._OnDestroy();
		Instance = null;
	}
}
