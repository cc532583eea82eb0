/*
 * Shows one daily-activity reward box and builds its detail popup. Setting Response switches the
 * label and box sprite between the claimed and unclaimed states. OnActivateAward instantiates the
 * detail view under MParnt and writes one line per reward into it.
 */
using UnityEngine;
using com.think.messages;
using System.Text;
using com.think.data.prefab;
using com.think.io;

public class DialyAward : MonoBehaviour
{
    public UILabel labelType;
    public UISprite spriteBox;
    public SceneViewer MParnt;
    ActiveAwardResponse response;
    public ActiveAwardResponse Response
    {
        get { return response; }
        // When claimed, the label shows a fixed claimed text and sprite box_2. Otherwise it shows
        // the activity points needed and box_1.
        set
        {
            response = value;
            if (response.Had_got)
            {
                labelType.text = "已领取";
                spriteBox.spriteName = "box_2";
            }
            else
            {
                labelType.text = System.Convert.ToString(response.Required_active);
                spriteBox.spriteName = "box_1";
            }
        }
    }
    void OnActivateAward()
    {
        // Nothing happens until Response has been set.
        if (response != null)
        {
            
            Object o = PrefabComponentManager.instance.GetPrefabComponent(Param.DIALY_BOX_DETAIL);
            if (o != null)
            {
                DialyBoxDetailView dbd = Utils.getInst(MParnt.gameObject, o).GetComponent<DialyBoxDetailView>();
                StringBuilder sb = new StringBuilder();
                string sp = "\n";
                for (int i = 0, imax = response.ListAward.Count; i < imax; i++)
                {
                    ResourceResponse rr = response.ListAward[i];
                    // Type 0 is an item reward. Its name is wrapped in a colour tag chosen by its
                    // trait, and a "+count" suffix is added only when Num is above 1.
                    if (rr.Type == 0)
                    {
                        sb.Append("[")
                            .Append(Color_.GetTraitColorStringValue(rr.Trait))
                            .Append("]")
                            .Append(rr.Resource).Append("[-]");
                        if (rr.Num > 1)
                        {
                            sb.Append("+").Append(rr.Num);
                        }
                    }
                    else
                    {

                        // Other types index SOURCE_NAME from zero, so Type 1 reads entry 0,
                        // followed by the amount.
                        int t = rr.Type - 1;
                        sb.Append(Param.SOURCE_NAME[t]).Append(rr.Num);

                    }
                    
                    // Lines are joined by newlines with no trailing separator. For three rewards
                    // that gives "a\nb\nc".
                    if (i < imax - 1)
                    {
                        sb.Append(sp);
                    }
                }
                dbd.labelDetail.text = sb.ToString();
            }
        }
    }

}
