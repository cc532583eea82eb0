using UnityEngine;
using com.think.messages;

public class WeiPaiDuiHuanScript : MonoBehaviour
{
	public ExchangeOrdnanceResponse Response { get; set; }

	/// 兑换: the entry at this item's place in the list
	void OnExchange()
	{
		int i = 0;
		foreach (Transform t in transform.parent) { if (t == transform) break; i++; }
		RequestFactory.SendPlayerOrdnanceRequest(8, 0, 0, 0, i, false, 0, 0);
	}
}
