/*
 * Shows another player's profile and generals, with two tabs per general: body equipment in
 * GeneralDetail and hung items in GeneralGuaXiang. Setting UserID or UserIDLong sends the initial
 * query. The Response setter fills the profile and builds one list item per general, whose clicks
 * call OnActivateGeneral by name. When the selected general lacks equipment or item data, a
 * follow-up query is sent, and UpdatePlayerGeneral merges the answer into the cached list and
 * redraws the visible tab. playerDetailType records the active tab and decides which panel and
 * which query kind are used.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.prefab;

public class PlayerViewer : SceneViewer
{
	/// <summary>
	/// Found among the children in _OnStart and set to read equipment from the response rather than
	/// the local package.
	/// </summary>
	private GeneralDetail generalDetail;
    /// <summary>
    /// Created from a prefab on first need, under the same parent as generalDetail.
    /// </summary>
    private GeneralGuaXiang generalGuaXiang;
    private PlayerDetailInfo PlayerInfo;

    public UILabel labelPlayerName;
    public UIGrid grid;

    /// <summary>
    /// Entry from response.GeneralList for the general last clicked; null until one is clicked.
    /// </summary>
    private QueryPlayerGeneralDetailResponse currentGeneral;
    /// <summary>
    /// 1 for the hung-items tab, any other value for the equipment tab; set by OnSwitch.
    /// </summary>
    private int playerDetailType;

    void OnActivateGeneral(GeneralResponse general)
    {
        // If no entry matches, currentGeneral keeps its previous value.
        foreach (QueryPlayerGeneralDetailResponse item in response.GeneralList)
        {
            if (item.GeneralId == general.General_id)
            {
                currentGeneral = item;
                break;
            }
        }
        if (playerDetailType == 0)
        {
            // The GeneralDetail setter fills the slots at once, so the panel shows cached data
            // first and is redrawn by UpdatePlayerGeneral if a reply arrives.
            generalDetail.Response = currentGeneral.General;
            if (generalDetail.Response.EquipmentOnBody == null)
            {
                // A nonzero User_id is sent as the int id with -1 for the long id; otherwise 0 is
                // sent together with User_id_long. Every query here makes the same choice, with
                // kind 1 sent when equipment is missing and kind 2 when hung items are missing.
                if (response.User_id != 0)
                {
                    RequestFactory.SendQueryPlayerDetailRequest(1, response.User_id, general.General_id, -1);
                }
                else
                {
                    RequestFactory.SendQueryPlayerDetailRequest(1, 0, general.General_id, response.User_id_long);
                }
            }
        }
        else
        {
            if (generalGuaXiang == null)
            {
                Object uiPanel = PrefabComponentManager.instance.GetPrefabComponent(Param.PLAYER_GENERAL_GUAXIANG);
                // OnSwitch creates the panel in the same way, so whichever runs first creates it.
                GameObject uiPanelObj = Utils.getInst(generalDetail.gameObject.transform.parent.gameObject, uiPanel);
                generalGuaXiang = uiPanelObj.GetComponent<GeneralGuaXiang>();
            }
            generalGuaXiang.Response = currentGeneral;
            if (currentGeneral.PlayerOrdnanceBag == null)
            {
                if (response.User_id != 0)
                {
                    RequestFactory.SendQueryPlayerDetailRequest(2, response.User_id, general.General_id, -1);
                }
                else
                {
                    RequestFactory.SendQueryPlayerDetailRequest(2, 0, general.General_id, response.User_id_long);
                }
            }
        }
    }

	protected override void _OnStart ()
	{
        base._OnStart();
		PlayerInfo = this.gameObject.GetComponentInChildren<PlayerDetailInfo>();
        generalDetail = this.gameObject.GetComponentInChildren<GeneralDetail>();
        // False makes GeneralDetail take equipment from EquipmentOnBody in the response.
        generalDetail.IsSelf = false;
	}

	public int UserID
	{
		set {
            // Only sends a kind-0 query with the int id; nothing is shown until Response is set.
            RequestFactory.SendQueryPlayerDetailRequest(0, value, 0, -1);
		}
	}

    public long UserIDLong
    {
        set
        {
            RequestFactory.SendQueryPlayerDetailRequest(0, 0, 0, value);
        }
    }

    protected override void _OnDestroy()
    {
        // Clears a shared cache value when the viewer closes.
        GameCache.upgradeGeneralId = 0;
        
        base._OnDestroy();
    }

    private QueryPlayerDetailResponse response;
	public QueryPlayerDetailResponse Response
	{
		set
		{
            response = value;
			// PlayerInfo is found in _OnStart, so Response has to be assigned after that.
			PlayerInfo.Response = value;
            labelPlayerName.text = response.Name;
            // Builds the general list items; each assignment adds new items to the grid.
            GeneralList = response.GeneralList;
		}
    }

    public void UpdatePlayerGeneral(QueryPlayerGeneralDetailResponse general)
    {
        // Replies for another player are dropped, and only the first list entry with the same
        // GeneralId is updated.
        if (general.User_id == response.User_id)
        {
            foreach (QueryPlayerGeneralDetailResponse item in response.GeneralList)
            {
                if (item.GeneralId == general.GeneralId)
                {
                    // Fields are copied only when the reply marks them as set and non-null, so a
                    // partial reply never erases cached data.
                    if (general.__isset.PlayerOrdnanceBag && general.PlayerOrdnanceBag != null)
                    {
                        item.PlayerOrdnanceBag = general.PlayerOrdnanceBag;
                    }
                    if (general.__isset.equipmentOnBody && general.EquipmentOnBody != null)
                    {
                        item.General.EquipmentOnBody = general.EquipmentOnBody;
                    }
                    // The visible panel is redrawn only when the updated general is the selected
                    // one.
                    if (item.GeneralId == currentGeneral.GeneralId)
                    {
                        currentGeneral = item;
                        if (playerDetailType == 0)
                        {
                            generalDetail.Response = item.General;
                        }
                        else if (playerDetailType == 1)
                        {
                            generalGuaXiang.Response = item;
                        }
                    }
                    break;
                }
            }
        }
    }

    protected override void OnSwitch(int index)
    {
        // Index 1 shows hung items; every other index shows equipment.
        playerDetailType = index;

        if (index == 1)
        {
            if (generalDetail != null)
            {
                Utils.SetActive(generalDetail.gameObject, false);
            }

            if (generalGuaXiang == null)
            {
                Object uiPanel = PrefabComponentManager.instance.GetPrefabComponent(Param.PLAYER_GENERAL_GUAXIANG);
                GameObject uiPanelObj = Utils.getInst(generalDetail.gameObject.transform.parent.gameObject, uiPanel);
                generalGuaXiang = uiPanelObj.GetComponent<GeneralGuaXiang>();
            }
            Utils.SetActive(generalGuaXiang.gameObject, true);

            // With no general selected yet, the panel gets null and only its clearing runs.
            generalGuaXiang.Response = currentGeneral;
            if (currentGeneral != null && currentGeneral.PlayerOrdnanceBag == null)
            {
                if (response.User_id != 0)
                {
                    RequestFactory.SendQueryPlayerDetailRequest(2, response.User_id, currentGeneral.General.General_id, -1);
                }
                else
                {
                    RequestFactory.SendQueryPlayerDetailRequest(2, 0, currentGeneral.General.General_id, response.User_id_long);
                }
            }
        }
        else
        {
            if (generalDetail != null)
            {
                Utils.SetActive(generalDetail.gameObject, true);
                if (generalGuaXiang != null)
                {
                    Utils.SetActive(generalGuaXiang.gameObject, false);
                }

                // When given null, GeneralDetail stores it but skips its fill, so the previous
                // slots stay visible.
                generalDetail.Response = (currentGeneral == null ? null : currentGeneral.General);
                if (currentGeneral != null && currentGeneral.General.EquipmentOnBody == null)
                {
                    if (response.User_id != 0)
                    {
                        RequestFactory.SendQueryPlayerDetailRequest(1, response.User_id, currentGeneral.General.General_id, -1);
                    }
                    else
                    {
                        RequestFactory.SendQueryPlayerDetailRequest(1, 0, currentGeneral.General.General_id, response.User_id_long);
                    }
                }
            }
        }
    }

    private List<QueryPlayerGeneralDetailResponse> GeneralList
    {
        set
        {
            bool bFirestGeneralListItemViewScript = true;
            GeneralListItemViewScript firstItemViewScript = null;
            foreach(QueryPlayerGeneralDetailResponse general in value)
            {
                // The item prefab key is the first trait key plus General_type; for example, type
                // 2 uses GENERAL_LIST_ITEM_TRAIT1 + 2.
                Object uiPanel = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + general.General.General_type);
                GameObject uiPanelObj = Utils.getInst(grid.gameObject, uiPanel);
                GeneralListItemViewScript glivs = uiPanelObj.GetComponent<GeneralListItemViewScript>();
                glivs.SkipDragSelf = true;
                glivs.Response = general.General;
                // Clicking the item calls OnActivateGeneral on this object by name.
                glivs.EventReceiver = this.gameObject;
                glivs.FunctionName = "OnActivateGeneral";

                if(firstItemViewScript == null)
                {
                    firstItemViewScript = glivs;
                }
                UICheckbox ui = uiPanelObj.GetComponentInChildren<UICheckbox>();
                ui.eventReceiver = uiPanelObj;
                // Only the item whose object name is "GeneralListItem-0" starts checked.
                bFirestGeneralListItemViewScript = (uiPanelObj.name == "GeneralListItem-0") ? true : false;
				ui.isChecked = bFirestGeneralListItemViewScript;
                bFirestGeneralListItemViewScript = false;
                // All items share this object as radio root, so checking one unchecks the others.
                ui.radioButtonRoot = this.gameObject.transform;
            }
            // Lays out the newly added items in the grid.
            grid.Reposition();

        }
    }
}
