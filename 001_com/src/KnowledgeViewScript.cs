/*
 * Lists the player's knowledge entries. _OnStart shows the exploit value and requests the list.
 * Setting Knowledges rebuilds every row, and setting Knowledge applies one upgrade reply to the
 * matching row and to the exploit label. Whether an entry can be upgraded depends on its level
 * being below buildLevel, the level of the player's construct of type 5.
 */
using UnityEngine;
using com.think.messages;
using com.think.io;
using System.Collections.Generic;
using System;
using com.think.data.cache.player;
public class KnowledgeViewScript : SceneViewer
{
    public GameObject prefab_item;
    public UILabel label_exploit;
    public Transform transDraggablePanel;
    UIDraggablePanel draggablePanel;
    public UITable table;
    List<KnowledgeItemScript> items;
    /// <summary>
    /// Starts at 0 and keeps its last value when no type 5 construct is found; at 0, no entry
    /// counts as upgradable.
    /// </summary>
    int buildLevel;
    protected override void _OnAwake()
    {
        base._OnAwake();
        draggablePanel = GetComponent<UIDraggablePanel>();
    }
    //明细
    PlayerKnowledgeResponse knowledges;
    public PlayerKnowledgeResponse Knowledges
    {
        get
        {
            return knowledges;
        }
        set
        {
            knowledges = value;
            Init();
        }
    }

    PlayerKnowledgeUpgradeResponse knowledge;
    public PlayerKnowledgeUpgradeResponse Knowledge
    {
        get
        {
            return knowledge;
        }
        set
        {
            knowledge = value;
            UpdateSingle(knowledge);
        }
    }
    protected override void _OnStart()
    {
        base._OnStart();
        object exploit = PlayerManager.instance.GetProperty(Property.exploit);
        if (exploit != null)
        {
            label_exploit.text = Convert.ToString(exploit);
        }
        com.think.io.RequestWrapper request;
        RequestFactory.GetPlayerKnowledgeRequest(out request);
        QueueCache.instance.sendRequest(request);
    }
    /// <summary>
    /// Destroys every row and sets items to null; Init then creates a new list.
    /// </summary>
    void OnClear()
    {
        if(items!=null){
            foreach (KnowledgeItemScript item in items)
            {
                Destroy(item.gameObject);
            }
            items = null;
        }
    }
    void Init()
    {
        OnClear();
        if (knowledges != null)
        {
            items = new List<KnowledgeItemScript>();
            // The first construct of type 5 sets buildLevel; a level 4 construct, for example,
            // makes entries below level 4 upgradable.
            if (GameCache.playerCities != null)
            {
                foreach (ConstructResponse constract in GameCache.playerCities.ConstructResponseList)
                {
                    if (constract.ConstructType == 5)
                    {
                        buildLevel = constract.Level;
                        break;
                    }
                }
            }
            foreach (KnowledgeResponse knowledge in knowledges.PlayerKnowledge)
            {
                // Each row's drag contents are tied to this view's draggable panel, and its
                // checkbox uses the table as radio root. Rows therefore scroll together, and only
                // one can be checked at a time.
                GameObject g = getInst(table.gameObject, prefab_item, new Vector3(0, 0, 0));
                UIDragPanelContents dragPanelContents = g.GetComponentInChildren<UIDragPanelContents>();
                dragPanelContents.draggablePanel = draggablePanel;
                UICheckbox check = g.GetComponentInChildren<UICheckbox>();
                check.radioButtonRoot = table.transform;
                KnowledgeItemScript item = g.GetComponentInChildren<KnowledgeItemScript>();
                item.Response = knowledge;
                item.IsCanUpgrade = knowledge.Lvl < buildLevel;
                items.Add(item);
            }
            table.Reposition();
        }
    }

    /// <summary>
    /// Rows are matched by Type rather than Id, and only the first match is replaced. The exploit
    /// label is updated even when no rows exist.
    /// </summary>
    void UpdateSingle(PlayerKnowledgeUpgradeResponse upgrade)
    {
        if (items != null)
        {
            foreach (KnowledgeItemScript item in items)
            {
                if (item.Response.Type == upgrade.Knowledge.Type)
                {
                    item.Response = upgrade.Knowledge;
                    item.IsCanUpgrade = upgrade.Knowledge.Lvl < buildLevel;
                    break;
                }
            }
        }
        label_exploit.text = string.Empty + upgrade.Exploit_value;
    }
    /// <summary>
    /// Places the instance under parent, resets its scale to one and sets its local position to v.
    /// </summary>
    GameObject getInst(GameObject parent, GameObject prefab, Vector3 v)
    {
        GameObject g = Instantiate(prefab) as GameObject;
        g.transform.parent = parent.transform;
        g.transform.localScale = new Vector3(1, 1, 1);
        g.transform.localPosition = v;
        return g;
    }
}
