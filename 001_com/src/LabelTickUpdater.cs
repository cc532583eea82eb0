/*
 * Setting Text first stops any running count. It then either writes the text directly, or starts a
 * repeating Tick that moves the shown number one step per interval until it reaches the target.
 */
using System;
using UnityEngine;

/// <summary>LabelTickUpdater 数字变化时，标签每秒走一格走到新值</summary>
public class LabelTickUpdater : MonoBehaviour {
	public UILabel label;
	public float interval = 1f;
	/// 下一次直接显示，不走动
	public bool isSkipOnce;
	private int current;
	private int target;

	public string Text {
		get { return label.text; }
		set {
			CancelInvoke("Tick");
			bool skip = isSkipOnce;
			isSkipOnce = false;
			// The text is written directly when skipping once, when the new or the current text is
			// not an integer, or when the two are equal; otherwise 5 to 8 ticks through 6, 7 and
			// 8.
			if (skip || !int.TryParse(value, out target) || !int.TryParse(label.text, out current) || current == target) {
				label.text = value;
				return;
			}
			InvokeRepeating("Tick", interval, interval);
		}
	}

	void Tick() {
		current += current < target ? 1 : -1;
		label.text = Convert.ToString(current);
		if (current == target) {
			CancelInvoke("Tick");
		}
	}
}
