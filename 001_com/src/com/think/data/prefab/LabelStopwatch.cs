/*
 * Holds an integer and shows it on a label; every set rewrites the label text.
 */
using System;
using UnityEngine;

namespace com.think.data.prefab
{
	public class LabelStopwatch : MonoBehaviour
	{
		public UILabel label;

		private int number;

		public int NumberTextByData
		{
			get { return number; }
			set
			{
				number = value;
				label.text = Convert.ToString(value);
			}
		}
	}
}
