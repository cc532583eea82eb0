/*
 * Shows a general's name, level and the items hung on its slots. Setting Response always clears
 * first: every lock sprite is shown again and every earlier item view is destroyed. Then, for a
 * non-null response with a non-empty PlayerOrdnanceBag, one item view per entry is created under
 * the parent of a lock sprite, and that sprite is hidden. The prefab and the list of views are
 * created on first use and kept across responses.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.prefab;

public class GeneralGuaXiang : MonoBehaviour 
{
    public UILabel labelGeneralName;
    public UILabel labelGeneralLv;
    public UISprite[] locks;

    private Object objGuaXiang;
    private List<WeiPaiItemInfoScript> items;

    private QueryPlayerGeneralDetailResponse response;
    public QueryPlayerGeneralDetailResponse Response
    {
        set 
        {
            response = value;

            // Clearing runs even for a null response, so assigning null leaves all locks shown and
            // no items.
            Clear();

            if (response != null)
            {
                labelGeneralName.text = response.General.Name;
                labelGeneralLv.text = "Lv." + response.General.Level;
                if (response.PlayerOrdnanceBag != null && response.PlayerOrdnanceBag.Count > 0)
                {
                    InitGeneralGuaXiang(response.PlayerOrdnanceBag);
                }
            }
        }
    }

    private void Clear()
    {
        foreach (UISprite sprite in locks)
        {
            Utils.SetActive(sprite.gameObject, true);
        }

        if (items != null && items.Count > 0)
        {
            foreach(WeiPaiItemInfoScript script in items)
            {
                // DestroyImmediate removes the views at once, before new ones are placed under the
                // same parents.
                DestroyImmediate(script.gameObject);
            }
            items.Clear();
        }
    }

    private void InitGeneralGuaXiang(List<OrdnanceBagResponse> ordnances)
    {
        if (objGuaXiang == null)
        {
            objGuaXiang = PrefabComponentManager.instance.GetPrefabComponent(Param.WEIPAI_ITEM_PACKAGE);
        }
        if (items == null)
        {
            items = new List<WeiPaiItemInfoScript>();
        }
        int length = ordnances.Count;

        for (int i = 0; i < length; i++)
        {
            //根据是否是武将专属来判断挂在哪个物品格子上
            int index = ordnances[i].OrdnanceDetail.Exclusive_general == null ? i : 8;

            // An entry with no exclusive general takes the slot matching its list position; an
            // exclusive one always takes slot 8. So locks needs at least nine entries when an
            // exclusive item is present.
            Utils.SetActive(locks[index].gameObject, false);
            GameObject obj = Utils.getInst(locks[index].transform.parent.gameObject, objGuaXiang);
            WeiPaiItemInfoScript script = obj.GetComponent<WeiPaiItemInfoScript>();
            script.Response = ordnances[i];
            // The collider is turned off, so these views take no clicks.
            script.gameObject.GetComponent<BoxCollider>().enabled = false;
            items.Add(script);
        }
    }

    void OnGeneralAttribute()
    {
        // 查看武将属性
        GeneralAttributeViewScript attributeView = SceneManager.Instance.loadScene<GeneralAttributeViewScript>(60038);
        // Uses the general from the last assigned response, so Response must have been set with a
        // non-null value.
        if (attributeView)
        {
            attributeView.Response = response.General;
        }
	}
}
