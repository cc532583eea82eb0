/*
 * A frame around scenes. It shows the player's fight capacity and how much it changed since the
 * last read, and marks the active navigation pane. Pane switches, Back and Help are passed on to
 * ParentViewer.
 */
using System;
using UnityEngine;
using com.think.data.cache.player;

public class FrameWorkViewScript : ComponentViewer
{
	public GameObject background;
	public UIButtonEventScript btnHelp;
	public UILabel labelFightCapaCity;
	public UIButtonEventScript[] navipanes;

	public bool IsImmediateFightCapaCity = true;
	public int HasChangeFightCapaCityNum { get; private set; }

	/// <summary>
	/// -1 means the capacity has not been read yet, so the first read reports a change of 0.
	/// </summary>
	private int fightCapaCity = -1;

	public void ImmediateFightCapaCity()
	{
		int value = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.fight_capacity));
		// For example, going from 1200 to 1350 gives 150, while the very first call gives 0
		// whatever the value.
		HasChangeFightCapaCityNum = fightCapaCity < 0 ? 0 : value - fightCapaCity;
		fightCapaCity = value;
		if (labelFightCapaCity != null)
		{
			labelFightCapaCity.text = Convert.ToString(value);
		}
	}

	public void SetNavipaneIndex(int index)
	{
		if (GameCache.SceneNavipaneIndexs.ContainsKey(sceneId))
		{
			// The pane is saved only for scenes already keyed in the cache; no new scene entry is
			// added.
			GameCache.SceneNavipaneIndexs[sceneId] = (byte)index;
		}
		if (navipanes != null)
		{
			for (int i = 0; i < navipanes.Length; i++)
			{
				// Every button except the selected one gets true; index 1 of three buttons gives
				// true, false, true.
				navipanes[i].setState(i != index);
			}
		}
		if (ParentViewer != null)
		{
			ParentViewer.SendMessage("OnSwitch", index, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnBack()
	{
		if (ParentViewer != null)
		{
			ParentViewer.OnBack();
		}
	}

	void OnHelp()
	{
		if (ParentViewer != null)
		{
			ParentViewer.OnHelp();
		}
	}
}
