/// 创建多人副本队伍: 每个按钮的keyEvent是副本id
public class PropleCreateViewScript : SceneViewer
{
	/// <summary>
	/// Sends type 1 with instance id 0, then leaves without waiting for the reply.
	/// </summary>
	void OnCreate(int dungeonId)
	{
		RequestFactory.SendPersonsDungeonRequest(1, 0, dungeonId);
		OnBack();
	}
}
