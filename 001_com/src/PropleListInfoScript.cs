/*
 * One member slot of a multi-player dungeon team. SetPropleListInfo stores the team context, then
 * shows either a member with a role-based button or an empty slot that only the captain may use
 * for recruiting. The button handler ClertPlayer picks the dungeon request by whose slot it is:
 * empty, the local player's own, or another member's. DelPlayer turns the slot back into an empty
 * one using the stored context, and OnOperation opens another member's profile.
 */
using UnityEngine;
using System;
using com.think.data.cache.general;
using com.think.data.cache.friend;
using com.think.data.cache.player;
using com.think.messages;

public class PropleListInfoScript : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelDuiZhang;
	public UILabel labelLv;
	public UILabel labelButton;
	public GameObject objButton;

    public PersonsDungeonPlayersResponse Response { get; set; }
    public int CaptainId { get; set; }
    public int PlayerUserId { get; set; }
    public bool Is_Activity { get; set; }
    public int DungeonId { get; set; }
    public int DungeonInstanceId { get; set; }
    public PropleTeamListScript MParnt_Prople { get; set; }
	
	public void SetPropleListInfo(PersonsDungeonPlayersResponse response, int captainId, bool is_Activity, int dungeonInstanceId, int dungeonId)
	{
        // Context is stored first, so DelPlayer and ClertPlayer can use it even when the slot is
        // empty.
        SetDungeonId(captainId, is_Activity, dungeonInstanceId, dungeonId);
        Response = response;
		if (response != null)
		{
			labelName.text = response.User_name;
			labelLv.text = "Lv."+response.Level;
            // The local user id is read from the player properties on each call that has a member.
            PlayerUserId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
            // This first block marks the captain's slot, and the block below then overrides it.
            // Example: the captain viewing their own slot ends with the leader label hidden and
            // the button showing the leave text; a non-captain viewing the captain's slot keeps
            // the leader label and has no button.
            if (response.User_id == captainId)
            {
                Utils.SetActive(labelDuiZhang.gameObject, true);
                Utils.SetActive(objButton, false);
            }
            else if (PlayerUserId == captainId)
            {
                Utils.SetActive(objButton, true);
                Utils.SetActive(labelDuiZhang.gameObject,false);
                labelButton.text = "踢出";
            }
            else
            {
                Utils.SetActive(objButton, false);
            }

            // The final button state comes from here: the player's own slot shows the leave text,
            // the captain sees the kick text on every other slot, and anyone else sees no button.
            if (response.User_id == PlayerUserId)
            {
                Utils.SetActive(labelDuiZhang.gameObject, false);
                Utils.SetActive(objButton, true);
                labelButton.text = "退出";
            }
            else if (PlayerUserId == captainId)
            {
                Utils.SetActive(objButton, true);
                Utils.SetActive(labelDuiZhang.gameObject, false);
                labelButton.text = "踢出";
            }
            else
            {
                Utils.SetActive(objButton,false);
            }
		}
		else
        {
            labelName.text = "?等待加入";
            labelLv.text = "......";
            Utils.SetActive(labelDuiZhang.gameObject, false);
            // An empty slot gets the recruit button only when the local player is captain and
            // activity mode is off.
            if (is_Activity == true || PlayerManager.instance.Player_UserId != captainId)
            {
                Utils.SetActive(objButton, false);
            }
            else
            {
                Utils.SetActive(objButton, true);
                labelButton.text = "招募";
            }
		}
	}

    public void SetDungeonId(int captainId, bool is_Activity, int dungeonInstanceId, int dungeonId)
    {
        CaptainId = captainId;
        Is_Activity = is_Activity;
        DungeonId = dungeonId;
        DungeonInstanceId = dungeonInstanceId;
    }

	public void DelPlayer()
	{
        Response = null;
		labelName.text = "?等待加入";
		labelLv.text = "......";
		Utils.SetActive(labelDuiZhang.gameObject, false);
        // Uses the PlayerUserId stored by the last call that had a member; it stays 0 if the slot
        // was never filled.
        if (PlayerUserId == CaptainId && Is_Activity == false)
        {
            Utils.SetActive(objButton, true);
            labelButton.text = "招募";
        }
        else
        {
            Utils.SetActive(objButton, false);
        }
	}

    void OnOperation()
    {
        // The player's own slot and empty slots open nothing.
        if (Response != null && Response.User_id != PlayerManager.instance.Player_UserId)
        {
            // Setting UserID right after loading sends the player query.
            PlayerViewer pv = SceneManager.Instance.loadScene<PlayerViewer>(60085);
            pv.UserID = Response.User_id;
        }
    }

    public void ClertPlayer()
    {
        // An empty slot sends code 5 with no user. The player's own slot sends 3 if the player is
        // captain, otherwise 4, and then resets the whole team view. Another member's slot sends 6
        // with that member's id.
        if (Response == null)
        {
            RequestFactory.SendPersonsDungeonRequest(5, DungeonInstanceId, DungeonId);
        }
        else if(Response.User_id == PlayerUserId)
        {
            if (PlayerUserId == CaptainId)
            {
                RequestFactory.SendPersonsDungeonRequest(3, DungeonInstanceId, DungeonId,Response.User_id);
            }
            else
            {
                RequestFactory.SendPersonsDungeonRequest(4, DungeonInstanceId, DungeonId, Response.User_id);
            }
            // The team view is reset locally right after sending, without waiting for a reply.
            MParnt_Prople.DissolutionTeam();
        }
        else
        {
            RequestFactory.SendPersonsDungeonRequest(6, DungeonInstanceId, DungeonId, Response.User_id);
        }
    }
}
