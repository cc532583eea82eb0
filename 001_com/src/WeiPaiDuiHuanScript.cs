using UnityEngine;
using com.think.messages;

public class WeiPaiDuiHuanScript : MonoBehaviour
{
	public ExchangeOrdnanceResponse Response { get; set; }
}
