using UnityEngine;
using com.think.messages;

public class WeiPaiShangRenInfoScript : MonoBehaviour
{
	public GameObject objShangRen;

	public OrdnanceBusinessmanResponse Response { get; set; }

	public void OpenShangRen()
	{
		Utils.SetActive(objShangRen, true);
	}

	public void CloseShangRen()
	{
		Utils.SetActive(objShangRen, false);
	}
}
