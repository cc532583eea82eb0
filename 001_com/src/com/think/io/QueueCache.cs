using System.Collections.Generic;
using UnityEngine;

namespace com.think.io
{
	/// <summary>
	/// Requests go out through the socket; responses read by the socket's thread wait here, in arrival order,
	/// until the main thread takes them.
	/// </summary>
	public class QueueCache
	{
		public static readonly QueueCache instance = new QueueCache();

		public bool IsDebug { get; set; }

		private readonly List<ResponseWrapper> responses = new List<ResponseWrapper>();

		public void sendRequest(RequestWrapper rw)
		{
			if (IsDebug) Debug.Log("send " + rw.requestType + " " + rw.request.GetType().Name);
			SocketClient.instance.Send(rw);
		}

		public void AddResponse(ResponseWrapper rw)
		{
			lock (responses) responses.Add(rw);
		}

		/// <summary>The types waiting, each once, in the order they came.</summary>
		public List<int> GetTypes()
		{
			List<int> types = new List<int>();
			lock (responses)
			{
				foreach (ResponseWrapper rw in responses)
				{
					if (!types.Contains(rw.responseType)) types.Add(rw.responseType);
				}
			}
			return types;
		}

		public List<ResponseWrapper> GetResponse(int type)
		{
			List<ResponseWrapper> list = new List<ResponseWrapper>();
			lock (responses)
			{
				for (int i = 0; i < responses.Count; i++)
				{
					if (responses[i].responseType == type) list.Add(responses[i]);
				}
				responses.RemoveAll(r => r.responseType == type);
			}
			if (IsDebug && list.Count > 0) Debug.Log("take " + type + " x" + list.Count);
			return list;
		}

		public void reset()
		{
			lock (responses) responses.Clear();
		}
	}
}
