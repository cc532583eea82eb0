/*
 * One row in the list of open multi-player dungeons, showing the name, captain, a reward summary,
 * the member count and a marker when the local player is in it. The join handler sends request
 * code 2 for this dungeon instance.
 */
using UnityEngine;
using com.think.data.cache.general;
using com.think.data.cache.package;
using com.think.messages;
using System.Text;
using com.think.data.cache.player;

public class PropleListItemScript : MonoBehaviour
{
	public GameObject objButton;
	public UILabel labelJiaRu;
	public UILabel labelDungeonName;
	public UILabel labelDuiZhang;
	public UILabel labelPlayerNum;
	public UILabel labelReward;
    public UISprite spriteMe;

    private PersonsDungeonResponse response;
    /// <summary>
    /// Replaced by Total_number from each response; 7 is used only until then.
    /// </summary>
    private int MaxPlayerNum = 7;

	public PersonsDungeonResponse Response {
		get {
				return response;
		}
		
		set {
            response = value;
			Init ();
		}
	}

	private void Init()
	{
		labelDungeonName.text = response.Dungeon_name;
		labelDuiZhang.text = "队长：" + response.User_name;
		StringBuilder sb = new StringBuilder ();
		if (response.Prestige > 0) {
			// Example: Prestige 50 with Money 0 gives the prestige text followed by 50 and a
			// trailing comma, because the comma is appended together with the prestige part.
			sb.Append ("玉石+").Append (response.Prestige).Append (",");
		} 
		if (response.Money > 0) {
			sb.Append ("铜钱+").Append (response.Money);
		}

		// When neither reward is positive, the red no-reward text is shown.
		if (sb.ToString ().Length > 0) {
			labelReward.text = sb.ToString ();
		} else {
                labelReward.text = "[ff0000]无奖励，助人为乐！";
		}
        // Must be set before SetDungeonPlayerNum, so the count is compared against this dungeon's
        // limit.
        MaxPlayerNum = response.Total_number;

		SetDungeonPlayerNum (response.Number);
        Utils.SetActive(spriteMe.gameObject, response.Is_contain_oneself);
	}
	
	public void SetDungeonPlayerNum(int playerNum)
	{
		labelPlayerNum.text = "人数：" + playerNum + " / " + MaxPlayerNum;
        // Below the limit the button is shown with the join text; at or above it only the label
        // changes, and the button's active state is left as it was.
        if (playerNum < MaxPlayerNum)
		{
			Utils.SetActive (objButton, true);
			labelJiaRu.text = "加入";
		}
		else
		{
			labelJiaRu.text = "人满";
		}
	}

	private void OnPressTaskOperation()
	{
		RequestFactory.SendPersonsDungeonRequest(2, response.Dungeon_instance_id, response.Dungeon_id);
	}
	
}
