/*
 * Displays one battle log line. When activated, it asks the parent view to hide the log panel,
 * stores the fight id in GameCache and requests that fight's details.
 */
using com.think.messages;
using UnityEngine;

public class Pve3FightLogItem : MonoBehaviour
{
    public UILabel labelLog;

    private int fightId;

    public Pve3FightView ParentView
    {
        get;
        set;
    }


    public void init(string log, int fightId)
    {
        this.fightId = fightId;
        this.labelLog.text = log;
    }

    private void OnActive()
    {
        ParentView.gameObject.SendMessage("hideFightLogPanel", SendMessageOptions.DontRequireReceiver);
        GameCache.bloodBattleFightLogId = fightId;
        RequestFactory.sendInquiresFightRequest(fightId);
    }

}
