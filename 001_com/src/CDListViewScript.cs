using System.Collections.Generic;
using UnityEngine;

public class CDListViewScript : MonoBehaviour
{
	public UISprite spriteCDListBackground;

	public List<CDListItemViewScript> CDList
	{
		get { return new List<CDListItemViewScript>(GetComponentsInChildren<CDListItemViewScript>()); }
	}
}
