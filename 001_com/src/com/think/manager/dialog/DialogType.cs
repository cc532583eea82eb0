/*
 * DialogManager queues Dialog items apart from all other types.
 */
namespace com.think.manager.dialog
{
	public enum DialogType
	{
		NULL,
		Dialog,
		Message,
		Notice,
		Trumpet,
		TrumpetCountry,
		PlayerLevelUp,
		SSS
	}
}
