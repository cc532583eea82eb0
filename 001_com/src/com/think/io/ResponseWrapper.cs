/*
 * A decoded Thrift response with its frame's type byte, queued by SocketClient's reader thread.
 */
using Thrift.Protocol;

namespace com.think.io
{
	public class ResponseWrapper
	{
		public int responseType;
		public TBase response;

		public ResponseWrapper(int responseType, TBase response)
		{
			this.responseType = responseType;
			this.response = response;
		}
	}
}
