/*
 * GuideManager keys notifiers by getFunctionId and calls regist and unregist on them.
 */
namespace com.think.manager.guide
{
	public interface iGuideNotify
	{
		int getFunctionId();
		void regist();
		void unregist();
	}
}
