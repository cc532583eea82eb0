/*
 * Fills a fixed set of bracket item slots from a list of matches, pairing them by index.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
public class KingWarRankListScript : MonoBehaviour
{
    public byte Fight_propress
    {
        get;set;
    }
    public List<KingWarRankItemScript> rankPlayers;
    public List<KingsFightTableResponse> FightTableList
    {
        set
        {
            List<KingsFightTableResponse> response = value;
            if (response != null)
            {
                // Stops at the shorter of the two lists: 8 matches and 4 slots fill 4 slots, and
                // any unfilled slot keeps its old content.
                for (int i = 0, j = 0, size = response.Count, size1 = rankPlayers.Count; i < size && j < size1; i++, j++)
                {
                    rankPlayers[i].Response = response[i];
                }
            }
        }
    }
}
