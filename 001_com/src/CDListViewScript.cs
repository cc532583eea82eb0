/*
 * Keeps one child row per running cooldown. It registers with CDTimeManager while enabled, and on
 * any change it rebuilds from the manager's full list, ignoring the item it is given. Existing
 * rows are reused, missing ones are instantiated from prefab_item, and surplus rows are hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using com.think.data.cache;
using com.think.data.cache.cd;
using com.think.messages;

/// <summary>进行中的CD: 每个一项(类型和倒计时)</summary>
public class CDListViewScript : MonoBehaviour, ICDUpdater
{
	public UISprite spriteCDListBackground;
	public GameObject prefab_item;

	public List<CDListItemViewScript> CDList
	{
		get { return new List<CDListItemViewScript>(GetComponentsInChildren<CDListItemViewScript>()); }
	}

	void OnEnable()
	{
		CDTimeManager.instance.regist(this);
		UpdateItemList(null);
	}

	void OnDisable()
	{
		CDTimeManager.instance.unregist(this);
	}

	public void UpdateItem(IUpdateItem item, UpdateType type)
	{
		UpdateItemList(null);
	}

	public void UpdateItemList(List<IUpdateItem> items)
	{
		List<CDTimeResponse> list = CDTimeManager.instance.GetCDTimeList();
		CDListItemViewScript[] views = GetComponentsInChildren<CDListItemViewScript>(true);
		// With 3 cooldowns and 5 rows, rows 3 and 4 are hidden; with 5 cooldowns and 3 rows, two
		// rows are made at y = -120 and -160.
		for (int i = 0; i < Mathf.Max(list.Count, views.Length); i++)
		{
			CDListItemViewScript view = i < views.Length ? views[i] : Utils.getInst(gameObject, prefab_item, new Vector3(0, -40 * i, 0)).GetComponent<CDListItemViewScript>();
			Utils.SetActive(view.gameObject, i < list.Count);
			if (i < list.Count) view.Response = list[i];
		}
	}
}
