/*
 * On click, calls CallbackNotify on the assigned FunctionNotify, if one is set.
 */
using UnityEngine;

namespace com.think.manager.guide
{
	public class NavipaneItem : MonoBehaviour
	{
		public FunctionNotify Notify { get; set; }

		void OnClick()
		{
			if (Notify != null)
			{
				Notify.CallbackNotify();
			}
		}
	}
}
