/*
 * Team panel for a multi-player dungeon, with three member slots, a fight button, an invite button
 * and an auto-fight toggle. playerListResponse fills every slot from the full member list.
 * PlayerResponse applies a single member change, either removing a listed member or placing a new
 * one in the first empty slot. For the captain, the fight button appears once more than one member
 * is present, and with auto-fight on a fight request is sent when exactly three are present.
 * DissolutionTeam returns the panel to its create-team state.
 */
using UnityEngine;
using System;
using com.think.data.cache.general;
using com.think.data.cache.package;
using com.think.messages;
using System.Text;
using com.think.data.cache.player;

public class PropleTeamListScript : MonoBehaviour 
{
	public GameObject objButton;
	public GameObject objTeamList;
	public GameObject objFight;
	public PropleListInfoScript[] listInfo;
	public UISprite spriteAutoFightBackground;
	/// <summary>
	/// Captain id of the current team, taken from the list response.
	/// </summary>
	private int user_id;

    public GameObject objButtonInvite;
	public GameObject parentAutoFight;
    public bool Is_Activity { get; set; }

    public GameObject mInviteRect;

	void Awake()
	{
		// These panels stay hidden until a team list arrives.
		Utils.SetActive (objTeamList, false);
		Utils.SetActive (objFight, false);
        Utils.SetActive(objButtonInvite, false);
	}

    private PersonsDungeonPlayersListResponse response;
	public PersonsDungeonPlayersListResponse playerListResponse
	{
		get {
			return response;
		}
		set {
            response = value;
			user_id = value.User_id;
            // Only the first three slots are filled: members beyond three are not shown, and slots
            // past the list count become empty. listInfo needs at least three entries.
            for (int i = 0; i < 3; i++)
            {
                listInfo[i].MParnt_Prople = this;
                listInfo[i].SetPropleListInfo(i < value.ListPlayer.Count ? value.ListPlayer[i] : null, user_id, Is_Activity, value.Dungeon_instance_id, value.Dungeon_id);
            }
			Utils.SetActive (objButton, false);
			Utils.SetActive (objTeamList, true);
			
			int iCurrentId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
			// Example: the captain with two members sees the fight button; with one member, or for
			// a non-captain, it stays hidden.
			Utils.SetActive (objFight, iCurrentId == user_id && value.ListPlayer.Count>1);
            Utils.SetActive(objButtonInvite, Is_Activity && iCurrentId == user_id);

            // Auto-fight triggers only for the captain and only at exactly three members.
            if (iCurrentId == user_id && isAutoFight == true && value.ListPlayer.Count == 3)
            {
                RequestFactory.SendPersonsDungeonRequest(7, response.Dungeon_instance_id, response.Dungeon_id);
            }
            Utils.SetActive(parentAutoFight, iCurrentId == user_id);
		}
	}

    public PersonsDungeonPlayersResponse PlayerResponse
    {
        set {
            int iCurrentId = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
            // A change naming the local player resets the whole panel instead of editing one slot.
            if (iCurrentId == value.User_id)
            {
                DissolutionTeam();
            }
            else 
            {
                PropleListInfoScript emptySlot = null;
                bool isExist = false;
                // The loop stops at the first slot holding this user, so emptySlot is recorded
                // only if an empty slot comes earlier. A user already present is removed, and one
                // not present is added.
                foreach (PropleListInfoScript item in listInfo)
                {
                    if (item.Response == null && emptySlot == null)
                    {
                        emptySlot = item;
                    }
                    if (item.Response != null && item.Response.User_id == value.User_id)
                    {
                        item.DelPlayer();
                        isExist = true;
                        break;
                    }
                }
                // If every slot is full, a new member is dropped.
                if (isExist == false && emptySlot != null)
                {
                    emptySlot.MParnt_Prople = this;
                    emptySlot.SetPropleListInfo(value, user_id, Is_Activity, response.Dungeon_instance_id, response.Dungeon_id);
                }

                // Filled slots are counted after the change to drive the captain's buttons.
                int iCount = 0;
                foreach (PropleListInfoScript item in listInfo)
                {
                    if (item.Response != null)
                    {
                        iCount++;
                    }
                }
                if (iCurrentId == user_id)
                {
                    Utils.SetActive(objButtonInvite, Is_Activity);
                    Utils.SetActive(objFight, iCount > 1);
                    if (iCount > 1)
                    {
                        if (isAutoFight == true && iCount == 3)
                        {
                            RequestFactory.SendPersonsDungeonRequest(7, response.Dungeon_instance_id, response.Dungeon_id);
                        }
                    }
                }
            }
        }
    }

	private bool isAutoFight;
	void OnAutoFight()
    {
        // Toggles the flag and swaps the background sprite; no request is sent until the next
        // member change.
        isAutoFight = !isAutoFight;
        spriteAutoFightBackground.spriteName = isAutoFight ? "10116" : "10115";
    }

    void OnInvite()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(Convert.ToString(PlayerManager.instance.GetProperty(Property.userName)));
        sb.Append("发起多人副本战！快来参加。");
        // The invite button is disabled and the prompt animated before the chat message is sent.
        OnShowTips();
        RequestFactory.sendChatRequest(1, string.Empty, sb.ToString());
    }

    void OnShowTips()
    {
        // The collider stays off until InviteEnable runs one second later, so the button takes no
        // clicks in that time.
        objButtonInvite.collider.enabled = false;
		mInviteRect.SetActive (true);
        
		TweenScale tp = mInviteRect.GetComponent<TweenScale>();
		
		if (tp != null)
		{
			// Earlier tweens are destroyed and fresh ones added on each click.
			DestroyObject(tp);
		}
		tp = mInviteRect.AddComponent<TweenScale>();
		
		tp.from = new Vector3(0.6f,0.6f,0);
		tp.to = new Vector3(1.2f,1.2f,0);
		
		tp.duration = 0.5f;
		
		TweenPosition t = mInviteRect.GetComponent<TweenPosition>();
		
		if (t != null)
		{
			DestroyObject(t);
		}
		
		t = mInviteRect.AddComponent<TweenPosition>();
		
		// Fixed start and end positions for the prompt's move.
		t.from.x = -90.96353f;
		t.from.y = -533.1645f;
		t.from.z = 0;
		t.to.x = -456.4551f;
		t.to.y = -199.9706f;
		t.to.z = 0;

		t.duration = 0.5f;
		// Runs one second later, after both half-second tweens have ended.
		Invoke("InviteEnable",1f);
    }

	void InviteEnable()
	{
		mInviteRect.SetActive (false);
		objButtonInvite.collider.enabled = true;
	}

    void OnCreateTeam()
    {
        SceneManager.Instance.loadScene(60048);
    }

    void OnFight()
    {
        // Sends request code 7 for the current team, the same request auto-fight sends.
        RequestFactory.SendPersonsDungeonRequest(7, response.Dungeon_instance_id, response.Dungeon_id);
    }

    //解散队伍
    internal void DissolutionTeam()
    {
        // Shows the create-team button, hides the team and fight panels and empties every slot;
        // the invite and auto-fight controls are left as they are.
        Utils.SetActive(objButton, true);
        Utils.SetActive(objTeamList, false);
        Utils.SetActive(objFight, false);
        foreach (PropleListInfoScript item in listInfo)
        {
            item.DelPlayer();
        }
    }
}
