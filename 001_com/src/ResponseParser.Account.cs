/*
 * Stores the next-day award list in GameCache, and activates the guide named by an
 * OprationNotifyResponse's Opration_id when it comes under RESP_GUIDE.
 */
using com.think.messages;
using com.think.data.protocol;
using com.think.manager.guide;

public partial class ResponseParser
{
	partial void RegisterAccount()
	{
		On<MorrowAwardListResponse>(r => GameCache.MorrowAward = r);
		On<OprationNotifyResponse>(ProtocolManager.RESP_GUIDE, r => GuideManager.instance.activeGuideFromOutside(r.Opration_id, null, null));
	}
}
