/*
 * Each BloodyBattleResponse set on Response rebuilds both nine-cell grids and the general list.
 * Each PlayerFightResponse set on FightResponse keeps the fight in Fights and appends a log entry.
 * Response first destroys everything it built last time, tracked in items, so cells and list
 * entries do not pile up. Log entries are not tracked in items, so they accumulate. OnFight sends
 * a bloody battle request of type 3.
 */
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

/// <summary>
/// 血战: 我方九宫格(拖武将上阵), 本关敌军, 可上阵的武将, 战报(点一条重看那一战)
/// </summary>
public class Pve3FightView : SceneViewer
{
	public Pve3FightGroup groupMe;
	public Pve3FightGroup groupEnemy;
	public Transform generalList;
	public GameObject fightLogPanel;
	public Transform logList;
	public UILabel labelCheckpoint;
	public GameObject prefabCell;
	public GameObject prefabGeneral;
	public GameObject prefabListItem;
	public GameObject prefabLog;

	public List<PlayerFightResponse> Fights = new List<PlayerFightResponse>();

	/// <summary>
	/// Cells and general list entries built by the last Response, destroyed when the next one
	/// arrives.
	/// </summary>
	private List<GameObject> items = new List<GameObject>();

	public BloodyBattleResponse Response
	{
		set
		{
			labelCheckpoint.text = "第" + value.Checkpoint + "关";
			foreach (GameObject go in items)
			{
				Utils.SetActive(go, false);
				// Destroy only takes effect at the end of the frame, so hiding first keeps the old
				// objects off screen until then.
				Destroy(go);
			}
			items.Clear();
			Place(groupMe, value.Fighters);
			Place(groupEnemy, value.Enemies);
			foreach (GeneralResponse g in value.Generals)
			{
				GameObject go = Utils.getInst(generalList.gameObject, prefabListItem);
				go.GetComponent<GeneralListItemViewScript>().Response = g;
				items.Add(go);
			}
		}
	}

	public PlayerFightResponse FightResponse
	{
		set
		{
			Fights.Add(value);
			GameObject go = Utils.getInst(logList.gameObject, prefabLog);
			Pve3FightLogItem log = go.GetComponent<Pve3FightLogItem>();
			log.ParentView = this;
			// The label is the target's name plus the win or loss mark, and the fight's Id goes
			// with it.
			log.init(value.TargetName + (value.IsSucc ? " 胜" : " 败"), value.Id);
		}
	}

	private void Place(Pve3FightGroup group, List<BloodyBattleEmbattleResponse> list)
	{
		// All nine cells are always built; a cell with no matching entry still gets its general
		// item, but its name label is hidden.
		for (byte i = 0; i < 9; i++)
		{
			GameObject cell = Utils.getInst(group.gameObject, prefabCell);
			Pve3FightGeneralCellItem cellItem = cell.GetComponent<Pve3FightGeneralCellItem>();
			cellItem.index = i;
			Pve3FightGeneralItem item = Utils.getInst(cell, prefabGeneral).GetComponent<Pve3FightGeneralItem>();
			item.Cell = cellItem;
			// Matched on Cell 0 to 8; if two entries share a cell, Find takes the first.
			BloodyBattleEmbattleResponse e = list.Find(x => x.Cell == i);
			if (e != null)
			{
				item.Response = e;
			}
			else
			{
				Utils.SetActive(item.labelName.gameObject, false);
			}
			items.Add(cell);
		}
	}

	private void OnFight()
	{
		RequestFactory.sendBloodyBattleRequest(3);
	}

	private void showFightLogPanel()
	{
		Utils.SetActive(fightLogPanel, true);
	}

	private void hideFightLogPanel()
	{
		Utils.SetActive(fightLogPanel, false);
	}
}
