/*
 * Shows the king war bracket for the current fight progress, swapping in the bracket prefab that
 * matches that progress. It also routes its buttons to the info view or to switching between the
 * two ranking boards.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;
using com.think.io;
public class KingWarRankViewScript : SceneViewer
{
    public UILabel labelTitle;
    public UILabel labelRank;
    public UILabel labelTip;
    KingWarRankListScript rankList;
    KingsFightResponse response;
    public KingsFightResponse Response
    {
        set
        {
            response = value;
            // listId stays -1 when the existing bracket already matches the progress and only
            // needs refreshing. Otherwise it picks a prefab id offset from KINGWAR_RANK_ITEM_16:
            // progress 3 uses KINGWAR_RANK_ITEM_16 itself, and progress 4 uses the next id.
            int listId = -1;
            if (rankList == null)
            {
                listId = Param.KINGWAR_RANK_ITEM_16 + response.Fight_propress - 3;
            }
            else if (rankList.Fight_propress == response.Fight_propress)
            {
                rankList.FightTableList = response.KingsFightList;
            }
            else if (rankList.Fight_propress != response.Fight_propress)
            {
                DestroyImmediate(rankList.gameObject);
                rankList = null;
                listId = Param.KINGWAR_RANK_ITEM_16 + response.Fight_propress - 3;
            }
            labelTitle.text = response.Title;
            if (listId != -1)
            {
                rankList = Utils.getInst(gameObject, PrefabComponentManager.instance.GetPrefabComponent(listId)).GetComponent<KingWarRankListScript>();
                rankList.FightTableList = response.KingsFightList;
                rankList.Fight_propress = response.Fight_propress;
            }
            // The tip panel shows Content for any state other than 2.
            if (response.State != 2)
            {
                labelTip.text = response.Content;
                Utils.SetActive(labelTip.transform.parent.gameObject, true);
            }
            else
            {
                Utils.SetActive(labelTip.transform.parent.gameObject, false);
            }
        }
    }

    void OnOperation(int keyEvent)
    {
        // Keys 2 to 5 are passed on as the info view's ResType, which checks the matching tab and
        // requests its data.
        if (keyEvent >= 2 && keyEvent <= 5)//信息
        {
            KingWarInfoViewScript script = SceneManager.Instance.loadScene<KingWarInfoViewScript>(60111);
            if (script)
            {
                script.ResType = keyEvent;
            }
        }
        else if (keyEvent == 6)//地天切换
        {
            // The index alternates 0, 1, 0, so from the default 0 the requests alternate between
            // type 11 and type 10, starting with 11.
            rankBoardIndex = (rankBoardIndex + 1) % 2;
            labelRank.text = rankBoardIndex == 0 ?"查看地榜":"查看天榜";
            //10地 11天
            RequestFactory.SendKingsFightRequest((byte)(10 + rankBoardIndex), 0, 0, 0);
        }
    }
    //天地默认点击地榜
    private int rankBoardIndex = 0;
}
