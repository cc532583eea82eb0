/*
 * Dispatches a message type byte: type 228 is flagged on CountryFightMapViewer while its inView is
 * 1, otherwise fetched from QueueCache.
 */
namespace com.think.io
{
	using System.Collections.Generic;
	using UnityEngine;
	
	public class ResponseAdapter : IAdapter
	{
		public void adapterTBase(byte msgType)
		{
			List<ResponseWrapper> resp;
			// Types other than 228 do nothing.
			switch (msgType)
			{
                case 228:
                    if (CountryFightMapViewer.inView == 1)
                    {
                        CountryFightMapViewer.getResponseType = 228;
                    }
                    else
                    {
                        resp = QueueCache.instance.GetResponse(228);
                    }
					break;

			}
		}
	}
}
