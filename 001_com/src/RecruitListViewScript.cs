/*
 * Builds one batch of recruitable generals inside a UITable. Setting Generals destroys any earlier
 * rows, sets the price tip from the first general, creates one RecruitItemViewScript per general
 * and marks those the player already owns. Each row is also registered with the RecruitViewScript
 * singleton when it exists, so later ownership changes can reach it. Remove deletes one row and
 * re-lays out the table. IsCanRecruit switches the title between the available style and the
 * insufficient-rank style.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.data.cache.general;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.messages;

public class RecruitListViewScript : MonoBehaviour
{
    public RecruitViewScript viewer { get; set; }

    //这一批次的武将列表
    private List<GeneralResponse> genreals;

    /// <summary>
    /// 我是否可以招募该批次的武将
    /// </summary>
    private bool isCanRecruit;

    /// <summary>
    /// 列表标题
    /// </summary>
    public UILabel labelTitle;

    /// <summary>
    /// 提示，爵位不够
    /// </summary>
    public UILabel labelTip;

    /// <summary>
    /// 我是否可以招募该批次的武将，同时更新标题
    /// </summary>
    public bool IsCanRecruit
    {
        get { return isCanRecruit; }
        set
        {
            isCanRecruit = value;
            if (isCanRecruit)
            {
                labelTitle.text = "可招募武将";
                labelTitle.color = new Color(0.776f, 0.772f, 0.533f);
            }
            else
            {
                labelTitle.text = "爵位不够";
                labelTitle.color = new Color(1.0f, 0f, 0);
                // labelTip is only ever shown here; setting IsCanRecruit back to true changes the
                // title but does not hide the tip.
                Utils.SetActive(labelTip.gameObject, true);
            }
        }
    }
    private List<RecruitItemViewScript> generalList;

    public UITable grid;

    public List<GeneralResponse> Generals
    {
        get { return genreals; }
        set
        {
            genreals = value;
            //添加武将实体
            InstGeneralRecruitItem(genreals);
        }
    }

    //点击“爵位不够”播放提示
    private void OnOpenTips()
    {
        if (!isCanRecruit)
        {
            // This relies on viewer having been set by RecruitViewScript. It finds the help
            // button's FunctionNotify and calls SetState with state 3 and 2.0f.
            FrameWorkViewScript recruitFrame = viewer.gameObject.GetComponentInChildren<FrameWorkViewScript>();
            if (recruitFrame)
            {
                recruitFrame.btnHelp.gameObject.GetComponentInChildren<FunctionNotify>().SetState((byte)3, 2.0f);
            }
        }
    }

    //实例化精将列表
    private void InstGeneralRecruitItem(List<GeneralResponse> generals)
    {
        // Old rows are destroyed immediately rather than deferred, so the Reposition call at the
        // end does not lay them out again.
        if (generalList != null)
        {
            foreach (RecruitItemViewScript item in generalList)
            {
                DestroyImmediate(item.gameObject);
            }
            generalList.Clear();
        }
        else
        {
            generalList = new List<RecruitItemViewScript>();
        }

        //锦册价格
        int changePrice = Convert.ToInt32(GeneralManager.instance.GetGeneralAttributeByAttributeId(generals[0],
            GeneralAttributeType.exchangePrice));

        // A price of 10 gives the tip "10锦册"; any other price, for example 20, gives "20将魂".
        if (changePrice == 10)
        {
            labelTip.text = changePrice + "锦册";
        }
        else
            labelTip.text = changePrice + "将魂";


        int playerLevel = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.playerLevel));
        List<GeneralResponse> cacheGenerals = GeneralManager.instance.GeneralList;
        // Each owned general that matches is removed from the GeneralList result below, so one
        // owned entry marks at most one row and later searches get shorter.
        int generalCount = cacheGenerals == null ? 0 : cacheGenerals.Count;
        foreach (GeneralResponse item in generals)
        {
            // The row prefab id is a base constant offset by General_type, so each trait uses its
            // own prefab.
            UnityEngine.Object gameObj = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_Recruit_LIST_ITEM_TRAIT1 + item.General_type);
            RecruitItemViewScript itemView = Utils.getInst(grid.gameObject, gameObj).GetComponent<RecruitItemViewScript>();
            itemView.Response = item;

            // AddRecruitItemDic ignores an id that is already present, so the first row registered
            // for an id is the one that gets refreshed.
            if (RecruitViewScript.Exists)
            {
                //将将领item添加到整个窗口缓存中,目的在于，该将领别人推出了，立马刷新界面
                RecruitViewScript.Instance.AddRecruitItemDic(item.General_id, itemView);
            }

            for (int i = 0; i < generalCount; i++)
            {
                if (cacheGenerals[i].General_id == item.General_id)
                {
                    itemView.IsHasRecruit = true;
                    // Removing while indexing is acceptable here because the loop breaks right
                    // away; generalCount is refreshed for the next general's search.
                    cacheGenerals.RemoveAt(i);
                    generalCount = cacheGenerals.Count;
                    break;
                }
            }

            // The button is enabled when the player's level is at least the general's Level; for
            // example, level 30 against a required 35 disables it.
            itemView.IsCanRecruit = playerLevel >= item.Level;

            FunctionNotify notify = itemView.gameObject.GetComponentInChildren<FunctionNotify>();
            // The notification id is 80000000 plus General_id; for example, General_id 12 gives
            // 80000012.
            notify.FunctionId = 80000000 + item.General_id;

            generalList.Add(itemView);
        }  //end foreach
        grid.Reposition();
    }

    /// <summary>
    /// 招募武将被其他玩家招募走了，更新界面，准备将我的武将列表部分重新布局
    /// </summary>
    /// <param name="item"></param>
    public void Remove(GeneralResponse item)
    {
        // The loop breaks right after changing generalList, so the foreach never continues over
        // the modified list. If no id matches, nothing is removed but the table is still
        // repositioned.
        foreach (RecruitItemViewScript viewItem in generalList)
        {
            if (viewItem.Response.General_id == item.General_id)
            {
                DestroyImmediate(viewItem.gameObject);
                generalList.Remove(viewItem);
                break;
            }
        }

        grid.Reposition();
    }

    public void Add(GeneralResponse item)
    {

    }
}
