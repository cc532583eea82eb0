// Stand-in for NGUI's UIPopupList: holds its items and the selected one.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public string selection;
}
