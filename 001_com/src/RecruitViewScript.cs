/*
 * Controls the recruit screen. On start it registers for feat-related player properties and
 * general changes, then requests the recruit list (request type 5) for the current tab. The reply
 * arrives through ExchangeResponse, which splits the generals into consecutive groups of equal
 * exchange price and creates one RecruitListViewScript per group under the grid. Collider sizing
 * and layout are deferred to an Invoke. A static Instance lets rows register in mRecruitItemDic
 * for later owned-state updates. Switching tabs destroys all groups and clears the caches before
 * requesting again. The group label shows GeneralSum over the cached recruitGeneralSize.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.data.cache;
using com.think.data.cache.general;
using com.think.data.cache.player;
using com.think.data.prefab;
using com.think.io;
using com.think.messages;

public class RecruitViewScript : SceneViewer, IUpdater, PlayerPropertyUpdater
{
    //自己的武将组数量   10/10
    public UILabel labelGroupInfo;
    //自己拥有的声望
    public UILabel labelPrestige;

    public UITable grid;
    //招募列表预设
    public GameObject prefabGeneralRecruitList;
    //精将刷新表
    private Dictionary<int, RecruitItemViewScript> mRecruitItemDic = new Dictionary<int, RecruitItemViewScript>(); 

    private int maxGeneralSiz;

    /// <summary>
    /// Set in _OnAwake and cleared in _OnDestroy. Rows check Exists before registering themselves.
    /// </summary>
    public static RecruitViewScript Instance = null;

    public static bool Exists { get { return Instance != null; } }

    private PlayerRecruitGeneralResponse exchangeResponse;
    public PlayerRecruitGeneralResponse ExchangeResponse
    {
        set
        {
            // An empty reply is ignored and the current groups stay on screen. Only replies of
            // type 5 build groups.
            if (value.GeneralList.Count == 0)
            {
                return;
            }
            if (value.Type == 5)
            {
                exchangeResponse = value;

                List<List<GeneralResponse>> glist = new List<List<GeneralResponse>>();

                maxGeneralSiz = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.recruitGeneralSize));
                labelGroupInfo.text = "" + GeneralManager.instance.GeneralSum() + "/" + Convert.ToString(maxGeneralSiz);
                int changeP = Convert.ToInt32(GeneralManager.instance.GetGeneralAttributeByAttributeId(exchangeResponse.GeneralList[0], GeneralAttributeType.exchangePrice));
                List<GeneralResponse> gnls = new List<GeneralResponse>();
                gnls.Add(exchangeResponse.GeneralList[0]);
                // The first general seeds the first group and is removed from the reply's own
                // list, so the loop below sees only the remaining generals.
                exchangeResponse.GeneralList.RemoveAt(0);
                foreach (GeneralResponse item in exchangeResponse.GeneralList)
                {
                    int cp = Convert.ToInt32(GeneralManager.instance.GetGeneralAttributeByAttributeId(item, GeneralAttributeType.exchangePrice));
                    // Groups are consecutive runs of equal price. For example, prices
                    // 10,10,20,20,10 give three groups: [10,10], [20,20] and [10].
                    if (cp != changeP)
                    {
                        //代表是两组
                        changeP = cp;
                        glist.Add(gnls);
                        gnls = new List<GeneralResponse>();
                    }

                    gnls.Add(item);
                }//end foreach

                // gnls always holds at least the seed or the last general seen, so the final group
                // is always added.
                if (gnls.Count > 0)
                {
                    glist.Add(gnls);
                }

                Vector3 maxV = Vector3.zero;
                foreach (List<GeneralResponse> item in glist)
                {
                    GameObject go = Utils.getInst(grid.gameObject, prefabGeneralRecruitList);
                    RecruitListViewScript rl = go.GetComponentInChildren<RecruitListViewScript>();
                    // viewer is set so that the list's tip handler can later find this screen's
                    // FrameWorkViewScript.
                    rl.viewer = this;
                    rl.Generals = item;

                    UICheckbox[] checkboxes = go.GetComponentsInChildren<UICheckbox>();
                    foreach (UICheckbox checkbox in checkboxes)
                    {
                        // All checkboxes in every group share this transform as their NGUI radio
                        // root, so they act as one radio group across the whole screen.
                        checkbox.radioButtonRoot = this.transform;
                    }

                    recruitListObjs.Add(go);
                }//end forearch

                // XX runs through Invoke instead of being called directly, so the collider and
                // layout work happens after this setter has returned.
                this.Invoke("XX", 0f);
            }
        }
    }//end func

    public void AddRecruitItemDic(int id,RecruitItemViewScript item)
    {
        if (!mRecruitItemDic.ContainsKey(id))
        {
            mRecruitItemDic.Add(id, item);
        }
    }

    public void DelRecruitItemDic(int id)
    {
        mRecruitItemDic.Remove(id);
    }

    public void UpdageRecruitItem(int id)
    {
        // This assumes the id was registered earlier; an unregistered id makes the dictionary
        // indexer throw KeyNotFoundException.
        mRecruitItemDic[id].IsHasRecruit = true;
    }

    List<GameObject> recruitListObjs = new List<GameObject>();

    private void XX()
    {
        foreach (GameObject item in recruitListObjs)
        {
            // The collider is first fitted to the group's widgets. Then its centre x is set to 0
            // and z to -1, and its width is forced to 1200.
            BoxCollider box = NGUITools.AddWidgetCollider(item);
            Vector3 boxCenter = box.center;
            boxCenter.x = 0f;
            boxCenter.z = -1f;
            box.center = boxCenter;

            boxCenter = box.size;
            boxCenter.x = 1200;
            box.size = boxCenter;
        }
        grid.Reposition();
    }

    protected override void _OnAwake()
    {
        base._OnAwake();
        Instance = this;
    }

    protected override void _OnStart()
    {
        base._OnStart();

        //招募声望监听器
        PlayerManager.instance.Regist(Property.general_soul, this, true);
        //招募武将数量上限监听器
        PlayerManager.instance.Regist(Property.recruitGeneralSize, this, true);
        //招募武将被其他人招走武将
        GeneralManager.instance.regist(this);

        RequestFactory.SendPlayerRecruitGeneralRequest(5, 0, 1, 255);
    }

    /// <summary>
    /// The current tab, counted from 1. Its starting value 1 matches the request sent in _OnStart.
    /// </summary>
    private byte type = 1;

    protected override void OnSwitch(int index)
    {
        // index counts from 0; choosing the tab that is already open does nothing.
        if (type == (index + 1)) {
            return;
        }
        // Children are collected into a list first, because destroying them immediately while
        // walking childCount by index would shift the indices.
        List<GameObject> deleteGameObj = new List<GameObject>();

        for (int i = 0, max = grid.transform.childCount; i < max; i++)
        {
            deleteGameObj.Add(grid.transform.GetChild(i).gameObject);
        }

        for (int i = 0, max = deleteGameObj.Count; i < max; i++)
        {
            DestroyImmediate(deleteGameObj[i]);
        }

        deleteGameObj.Clear();
        recruitListObjs.Clear();
        mRecruitItemDic.Clear();

        type = Convert.ToByte(index + 1);
        // The new list request is sent 0.1 seconds later through SendRequest, using the updated
        // type.
        base.Invoke("SendRequest", 0.1f);
    }


    /// <summary>
    /// 告诉服务器我要刷新武将界面了
    /// </summary>
    private void SendRequest()
    {
        RequestFactory.SendPlayerRecruitGeneralRequest(5, 0, this.type, 255);
    }

    protected override void _OnDisable()
    {
        PlayerManager.instance.Unregist(Property.general_soul, this);
        PlayerManager.instance.Unregist(Property.recruitGeneralSize, this);
        //招募武将被其他人招走武将
        GeneralManager.instance.unregist(this);

        base._OnDisable();
    }

    protected override void _OnDestroy()
    {
        base._OnDestroy();
        Instance = null;
    }

    public void OnRecruit(bool isCanRecruit,GeneralResponse general)
    {
        if (isCanRecruit)
        {
            RequestWrapper request;
            RequestFactory.GetGeneralsOperation(out request, general.General_id, true);
            QueueCache.instance.sendRequest(request);
        }
        else
        {
            // When recruiting is not allowed, only a tip is shown and no request is sent.
            SceneManager.Instance.AddTips("爵位不够!0");
        }
    }

    /// <summary>
    /// 玩家属性发生变化时执行
    /// </summary>
    /// <param name="p"></param>
    /// <param name="value"></param>
    public void UpdatePlayerProperty(Property p, object value)
    {
        //玩家声望changed
        if (p == Property.general_soul)
        {
            labelPrestige.text = Convert.ToString(value);
        }
        else if (p == Property.recruitGeneralSize)
        {
            // The value is cached so that UpdateItem and UpdateItemList can rebuild the label
            // without reading the property again.
            maxGeneralSiz =  Convert.ToInt32(value);
            labelGroupInfo.text = "" + GeneralManager.instance.GeneralSum() + "/" + Convert.ToString(value);
        }
    }

    /// <summary>
    /// Both general-change callbacks ignore their arguments and only recompute the owned count
    /// against the cached maximum.
    /// </summary>
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        labelGroupInfo.text = "" + GeneralManager.instance.GeneralSum() + "/" + maxGeneralSiz;
    }

    public void UpdateItemList(List<IUpdateItem> items)
    {
        labelGroupInfo.text = "" + GeneralManager.instance.GeneralSum() + "/" + maxGeneralSiz;
    }
}
