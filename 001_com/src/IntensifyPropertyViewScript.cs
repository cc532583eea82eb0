using UnityEngine;
using com.think.messages;

public class IntensifyPropertyViewScript : MonoBehaviour
{
	public UILabel labelName;

	private BagResponse response;

	public BagResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			if (value != null && value.ItemDetail != null)
			{
				labelName.text = value.ItemDetail.GoodsName;
			}
		}
	}
}
