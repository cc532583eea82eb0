/*
 * Lists the group-6 functions the player's level allows, one grid row each, and forwards a row
 * click to FunctionManager before closing.
 */
using UnityEngine;
using System;
using com.think.data.function;
using com.think.data.cache.player;
using System.Collections.Generic;

public class ChallengleViewScript : SceneViewer
{
    public GameObject prefabItem;
    public UIGrid grid;
    /// <summary>
    /// Items whose LimitLevel exceeds the player level are skipped, e.g. level 10 hides one needing
    /// 12. Each row's button sends the item's Event to OnFunction here, and the grid is
    /// repositioned once after all rows exist.
    /// </summary>
    protected override void _OnStart()
    {
        base._OnStart();

        int level = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.playerLevel));
        List<FunctionItem> items = FunctionManager.instance.getFunctions(6);
        foreach (FunctionItem item in items)
        {
            if (level < item.LimitLevel)
            {
                continue;
            }
            
            GameObject inst = Utils.getInst(grid.gameObject, prefabItem);
            UIButtonEventScript be = inst.GetComponent<UIButtonEventScript>();
            be.receiver = this.gameObject;
            be.keyEvent = item.Event;
            FunctionNotify fn = inst.GetComponent<FunctionNotify>();
            fn.functionId = item.Notify;
            ChallengeListItem c = inst.GetComponent<ChallengeListItem>();
            c.Item = item;
        }

        grid.repositionNow = true;
    }

    void OnFunction(int func)
    {
        FunctionManager.instance.OnFunction(func);
        OnBack();
    }
}
