/*
 * Setting GeneralAttribute writes the general's name and level into two labels; nothing is kept.
 */
using System;
using UnityEngine;
using com.think.messages;

public class GeneralAttributesScript : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelLevel;

	public GeneralResponse GeneralAttribute
	{
		set
		{
			labelName.text = value.Name;
			labelLevel.text = Convert.ToString(value.Level);
		}
	}
}
