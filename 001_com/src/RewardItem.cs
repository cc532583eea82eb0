/*
 * Shows one reward. Type 0 uses the resource's own Icon as the sprite name, and any other type
 * indexes Param.SOURCE_ICON at Type − 1, so Type 1 uses entry 0. The count label is shown only
 * when Num is greater than 1.
 */
using UnityEngine;
using com.think.messages;

public class RewardItem : MonoBehaviour
{
    public UISprite spriteRewardItem;

    public UILabel labelNum;

    public ResourceResponse Response
    {
        set
        {
            ResourceResponse res = value;
            if (res.Type == 0)
            {
                this.spriteRewardItem.spriteName = "" + res.Icon;
            }
            else
            {
                this.spriteRewardItem.spriteName = Param.SOURCE_ICON[res.Type - 1];
            }
            
            if (res.Num > 1)
            {
                //物品数量
                labelNum.text = "+" + res.Num;
                Utils.SetActive(labelNum.gameObject, true);
            }
        }
    }
    
}
