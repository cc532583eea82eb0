/*
 * Contract for chat receivers: UpdateChat takes a ChatResponse, and getChatType returns a byte
 * channel.
 */
using com.think.messages;

namespace com.think.manager.chat
{
	/// <summary>聊天的接收者, getChatType: 接收的频道, 127为全部</summary>
	public interface IChatUpdater
	{
		void UpdateChat(ChatResponse response);

		byte getChatType();
	}
}
