using System.Collections.Generic;
using UnityEngine;
using com.think.messages;

public class IntensifyEquipUpdateScript : MonoBehaviour
{
	private List<BagResponse> responses = new List<BagResponse>();

	public void Refresh(List<BagResponse> responseList)
	{
		responses = responseList;
	}

	public void RefreshSingle(BagResponse response)
	{
		int i = responses.FindIndex(r => r.InstanceID == response.InstanceID);
		if (i >= 0)
		{
			responses[i] = response;
		}
	}
}
