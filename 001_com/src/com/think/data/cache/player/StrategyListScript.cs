/*
 * Shows the strategy list object on SendStrategyList and hides it on OnReset.
 */
using UnityEngine;

namespace com.think.data.cache.player
{
	public class StrategyListScript : MonoBehaviour
	{
		public GameObject objList;

		public void SendStrategyList()
		{
			Utils.SetActive(objList, true);
		}

		public void OnReset()
		{
			Utils.SetActive(objList, false);
		}
	}
}
