/*
 * Lists bag items as name plus level, joined by commas. Refresh replaces the whole list, and
 * RefreshSingle swaps one entry matched by instance id. A picked row's response goes up the
 * hierarchy as OnSelectItem.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;

public class IntensifyEquipUpdateScript : MonoBehaviour
{
	public UILabel labelItems;

	private List<BagResponse> responses = new List<BagResponse>();

	public void Refresh(List<BagResponse> responseList)
	{
		// A null list becomes empty, so the label shows empty text and later lookups find nothing.
		responses = responseList ?? new List<BagResponse>();
		Show();
	}

	public void RefreshSingle(BagResponse response)
	{
		int i = responses.FindIndex(r => r.InstanceID == response.InstanceID);
		// An unknown instance id leaves both the list and the label as they were.
		if (i >= 0)
		{
			responses[i] = response;
			Show();
		}
	}

	private void Show()
	{
		// For example, two items named A at level 3 and B at level 1 show as "A Lv.3,B Lv.1".
		labelItems.text = string.Join(",", responses.ConvertAll(r => r.ItemDetail.GoodsName + " Lv." + r.ItemDetail.IntensifyLevel).ToArray());
	}

	// a row of the list picked: the screen selects its item
	private void OnSelect(int index)
	{
		SendMessageUpwards("OnSelectItem", responses[index]);
	}
}
