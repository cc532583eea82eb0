/*
 * A single call that passes on whether a scene is loading.
 */
namespace com.think.manager
{
	public interface ISceneListener
	{
		void setLoadingState(bool state);
	}
}
