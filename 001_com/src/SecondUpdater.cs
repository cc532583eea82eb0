/*
 * Calls OnUpdate on each registered ISecondUpdate once a second, starting one second after Start.
 * Regist ignores duplicates. The loop walks a copy, so items may unregister during their own
 * update.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>SecondUpdater 每秒调用注册的ISecondUpdate</summary>
public class SecondUpdater : MonoBehaviour {
	private readonly List<ISecondUpdate> items = new List<ISecondUpdate>();

	void Start() {
		InvokeRepeating("OnSecond", 1f, 1f);
	}

	public void Regist(ISecondUpdate item) {
		if (!items.Contains(item)) {
			items.Add(item);
		}
	}

	public void Unregist(ISecondUpdate item) {
		items.Remove(item);
	}

	void OnSecond() {
		foreach (ISecondUpdate item in items.ToArray()) {
			item.OnUpdate();
		}
	}
}
