/*
 * GuideManager casts each registered iGuideNotify to this interface.
 */
namespace com.think.manager.guide
{
	public interface GuideNotify
	{
		void setGuideItem(GuideItem item);
		void SetState(byte state, float time, bool isClientControl);
		void CallbackNotify();
	}
}
