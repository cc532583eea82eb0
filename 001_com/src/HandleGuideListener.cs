/*
 * Interface for handling a guide id and for showing a guide view that reports to a receiver by
 * function name.
 */
using UnityEngine;
using com.think.manager.guide;

public interface HandleGuideListener
{
	void handleGuide(int guideId);
	void activeGuideView(GuideItem item, GameObject eventReceiver, string functionName, bool isOut);
}
