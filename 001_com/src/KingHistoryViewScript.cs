/*
 * Requests king history (request 9) at start and lists the response's KingsList as
 * "Fight_times:User_name" lines, last entry first. With more than 12 entries, it adds a collider
 * and UIDragPanelContents so the label can be dragged inside its panel.
 */
using com.think.messages;
using System.Text;
using com.think.data.cache.player;
using UnityEngine;

public class KingHistoryViewScript : SceneViewer
{
    public UILabel labelHistory;

    protected override void _OnStart()
    {
        base._OnStart();
        RequestFactory.SendKingsFightRequest(9, 0, 0, 0);
    }
    public KingsFightResponse Response 
    { 
        set 
        {
            KingsFightResponse response = value;
            if (response.KingsList != null)
            {
                int max = response.KingsList.Count;
                if (max > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    // Walks backwards so the last list entry appears on top; the newline is
                    // skipped after the final line.
                    for (int i = max - 1; i >= 0; i--)
                    {
                        sb.Append(response.KingsList[i].Fight_times).Append(":").Append(response.KingsList[i].User_name);
                        if (i != 0)
                        {
                            sb.Append("\n");
                        }
                    }
                    labelHistory.text = sb.ToString();
                    if (max > 12)
                    {
                        NGUITools.AddWidgetCollider(labelHistory.gameObject);
                        labelHistory.gameObject.AddComponent<UIDragPanelContents>();
                    }
                }
            }
        } 
    }
}
