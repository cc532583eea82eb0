/*
 * Lists the fight log entries of one match. Setting Against_id sends request type 13. Setting
 * Response destroys any earlier rows and creates one fight log prefab per entry under grid. OnBack
 * destroys the rows before leaving.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.prefab;

public class KingWarFightLogViewScript : SceneViewer
{
    public UIGrid grid;
    List<MonoBehaviour> listInfos;
    public List<KingsFightLogResponse> Response
    {
        set
        {
            List<KingsFightLogResponse> response = value;
            if (listInfos == null)
            {
                listInfos = new List<MonoBehaviour>();
            }
            else
            {
                ClearList();
            }
            // A null or empty list leaves the grid empty after the clear above, and Reposition is
            // skipped.
            if (response != null && response.Count > 0)
            {
                Object logInfo = PrefabComponentManager.instance.GetPrefabComponent(Param.KINGWAR_PLAYER_FIGHTLOG);
                foreach (KingsFightLogResponse logResponse in response)
                {
                    KingItemFightLogScript script = Utils.getInst(grid.gameObject, logInfo).GetComponent<KingItemFightLogScript>();
                    if (script)
                    {
                        script.Response = logResponse;
                    }
                    // Rows keep the order of the list, and grid.Reposition lays them out once,
                    // after all of them are added.
                    listInfos.Add(script);
                }
                grid.Reposition();
            }
        }
    }
    void ClearList()
    {
        if (listInfos == null)
        {
            return;
        }
        foreach (MonoBehaviour go in listInfos)
        {
            DestroyImmediate(go.gameObject);
        }
        listInfos.Clear();
    }
    public int Against_id
    {
        set {
            RequestFactory.SendKingsFightRequest(13, value, 0, 0); }
    }
    public override void OnBack()
    {
        ClearList();
        base.OnBack();
    }
}
