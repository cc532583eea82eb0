/*
 * Fills one fight-log row with the fight name, "A VS B" and a state text. The row stores Fight_id
 * so that OnFight can request that fight.
 */
using UnityEngine;
using com.think.messages;

public class KingItemFightLogScript : MonoBehaviour {
    public UILabel LabelChangCi;
    public UILabel LabelDuiShou;
    public UILabel LabelJieGuo;
    public UIButtonEventScript buttonCheckFight;
    private int fight_id;

    public KingsFightLogResponse Response { 
        set 
        {
            KingsFightLogResponse response = value;
            LabelChangCi.text = response.Fight_name;
            LabelDuiShou.text = response.User_name + " VS " + response.Target_name;

            // States other than 0 and 1 leave the earlier result text.
            if (response.State == 0)
            {
                LabelJieGuo.text = "准备中";
            }
            else if (response.State == 1)
            {
                LabelJieGuo.text = "查看战斗";
            }
            fight_id = response.Fight_id;
        } 
    }
    private void OnFight()
    {
        // Id 0 means there is no fight to request.
        if (fight_id != 0)
        {
            RequestFactory.sendInquiresFightRequest(fight_id);
        }
    }
}
