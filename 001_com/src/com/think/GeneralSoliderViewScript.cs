/*
 * Shows its game object only while a non-null general is assigned.
 */
using UnityEngine;
using com.think.messages;

namespace com.think
{
	public class GeneralSoliderViewScript : MonoBehaviour
	{
		public UILabel labelSolider;

		public GeneralResponse Response
		{
			set
			{
				Utils.SetActive(gameObject, value != null);
			}
		}
	}
}
