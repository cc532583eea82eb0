/*
 * Tells an IActiviteUpdater whether a hint was added or removed.
 */
namespace com.think.manager.activite_Server
{
	/// <summary>活动提示的变化</summary>
	public enum ActiviteType
	{
		Add,
		Del
	}
}
