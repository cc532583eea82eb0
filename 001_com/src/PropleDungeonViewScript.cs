/*
 * Keeps one list item per team in the grid and drives it from PersonsDungeonResponse messages set
 * on Team. On start it marks the team panel as the activity version when the scene is 61018, then
 * asks for the team list with a type 0 request. Each team is matched by its instance id: a count
 * of 0 removes its item, any other count creates the item if missing and updates it.
 */
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

/// 多人副本大厅: 可加入的队伍和我的队伍 (61018为活动副本: 不招募, 可邀请)
public class PropleDungeonViewScript : SceneViewer
{
	public UIGrid grid;
	public PropleTeamListScript team;
	private readonly List<PropleListItemScript> items = new List<PropleListItemScript>();

	protected override void _OnStart()
	{
		base._OnStart();
		team.Is_Activity = SceneId == 61018;
		RequestFactory.SendPersonsDungeonRequest(0, 0, 0);
	}

	/// 一支队伍: 新建或人数变化, 人数为0即已解散
	public PersonsDungeonResponse Team
	{
		set
		{
			PropleListItemScript item = items.Find(i => i.Response.Dungeon_instance_id == value.Dungeon_instance_id);
			if (value.Number == 0)
			{
				if (item != null)
				{
					items.Remove(item);
					// Removed at once rather than at the end of the frame, so the Reposition below
					// lays out the grid without it.
					DestroyImmediate(item.gameObject);
				}
			}
			else
			{
				if (item == null)
				{
					item = Utils.getInst(grid.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.PEOPLE_TRAM_ITEM)).GetComponent<PropleListItemScript>();
					items.Add(item);
				}
				item.Response = value;
			}
			grid.Reposition();
		}
	}
}
