/// <summary>
/// A scene view that hides the strategy car on request and reloads the fight scene on PlayBack.
/// </summary>
public class FightQueueScript : SceneViewer
{
	public UnityEngine.GameObject strategyCar;

	public void CloseStrategyCar()
	{
		Utils.SetActive(strategyCar, false);
	}

	public void PlayBack()
	{
		SceneManager.Instance.loadFightScene();
	}
}
