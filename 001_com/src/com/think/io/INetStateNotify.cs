/*
 * Callbacks for network state: errors and timeouts on connect, send and receive, a reset, and tick
 * start or stop.
 */
namespace com.think.io
{
	public interface INetStateNotify
	{
		void NS_ErrorConnect();
		void NS_ErrorReceive();
		void NS_ErrorSend();
		void NS_Reset();
		void NS_StartTick();
		void NS_StopTick();
		void NS_TimeOutConnect();
		void NS_TimeOutReceive();
		void NS_TimeOutSend();
	}
}
