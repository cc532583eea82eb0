/*
 * A reward slot showing either an item or a resource. ItemResponse stores the item, fills icon,
 * name and trait colour, and enables the collider so a tap opens the item detail view; rResponse
 * shows a resource and disables the collider.
 */
using System;
using com.think.messages;
using UnityEngine;

public class DungeonItem : MonoBehaviour
{
    public UISprite spriteIcon;
    
    public UILabel labelName;

	public UILabel labelNum;

    #region 外部属性
    private ItemDetailResponse response;
    public ItemDetailResponse ItemResponse
    {
        set
        {
            this.response = value;
            Init();
        }
    }

    public ResourceResponse rResponse
    {
        set
        {
            ResourceResponse r = value;
            // Type 0 carries its own icon and name; other types index the Param tables at Type - 1
            // and drop the last character of the name.
            if (r.Type == 0)
            {
                spriteIcon.spriteName = "" + r.Icon;
                labelName.text = r.Resource;
				labelName.color = Color_.GetTraitColor(r.Trait);
            }
            else
            {
                spriteIcon.spriteName = Param.SOURCE_ICON[r.Type - 1];
                string str = Param.SOURCE_NAME[r.Type - 1];
                labelName.text = str.Substring(0, str.Length - 1);
            }

			// The count label is shown only for more than one.
			if(r.Num > 1 && labelNum != null)
			{
				labelNum.text = "+"+r.Num;
				Utils.SetActive(labelNum.gameObject, true);
			}

			BoxCollider box = this.gameObject.GetComponent<BoxCollider>();
			if(box){

				box.enabled = false;
			}
        }
    }
    #endregion

    private void Init()
    {
        spriteIcon.spriteName = Convert.ToString(response.IconID);
        labelName.text = response.GoodsName;
		labelName.color = Color_.GetTraitColor(response.Trait);

        BoxCollider box = this.gameObject.GetComponent<BoxCollider>();
        if (box)
        {
            box.enabled = true;
        }
    }

    #region 响应事件
	//点击任务副件获得需求道具开启查看功能
    private void OnSelection()
    {
        // Nothing opens when only a resource was assigned, since response stays unset.
        if (response != null)
        {
            ItemDetailViewScript idvs = SceneManager.Instance.loadScene<ItemDetailViewScript>(60008);
            if (idvs)
            {
                idvs.Type = 255;
                idvs.ItemDetail = response;
            }
        }
    }
    #endregion
}
