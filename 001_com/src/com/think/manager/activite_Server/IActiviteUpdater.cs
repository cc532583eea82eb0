/*
 * ActiviteManager calls this for each change, and at registration for existing hints.
 */
namespace com.think.manager.activite_Server
{
	/// <summary>活动提示的接收者</summary>
	public interface IActiviteUpdater
	{
		void UpdateActiviteUpdate(SkipHintItem item, ActiviteType activiteType);
	}
}
