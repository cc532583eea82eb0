/*
 * Keeps the given world map response and shows validTime seconds as hh:mm:ss.
 */
using System;
using UnityEngine;
using com.think.messages;

public class ShiliInformation : MonoBehaviour
{
	public UILabel labelTime;

	public OpenWorldMapResponse Response { get; private set; }

	public void ShowCountryInfro(OpenWorldMapResponse r, int validTime)
	{
		Response = r;
		labelTime.text = Utils.GetDurationTimeString(validTime);
	}
}
