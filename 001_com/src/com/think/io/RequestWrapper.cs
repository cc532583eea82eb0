/*
 * Pairs a Thrift request with its numeric type, which ProtocolManager looks up by the request's
 * runtime class.
 */
using Thrift.Protocol;
using com.think.data.protocol;

namespace com.think.io
{
	public class RequestWrapper
	{
		public int requestType;
		public TBase request;

		public RequestWrapper()
		{
		}

		public RequestWrapper(TBase request)
		{
			this.requestType = ProtocolManager.instance.GetRequestType(request.GetType());
			this.request = request;
		}
	}
}
