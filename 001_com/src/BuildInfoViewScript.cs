/*
 * Shows one city building's details and handles its upgrade and function buttons. Assigning
 * Response, either from OnSwitch (which picks the building matching the selected navigation pane)
 * or from outside, records whether the level rose for the same building and then runs Init. Init
 * rebuilds the function buttons and artwork only when the building type changes, refreshes the
 * cost, time and level labels every time, and ends with checkUpgradeValid, which enables or blocks
 * the upgrade button. OnUpgrade sends the upgrade request when money and a build cooldown slot
 * allow, and otherwise points the guide arrow at the cooldown list. OnFunction routes a function
 * button to a scene or a request.
 */
using UnityEngine;
using com.think.data.building;
using System;
using com.think.data.switchScene;
using com.think.messages;
using com.think.data.cache.player;
using com.think.data;
using com.think.io;
using com.think.data.cache.cd;
using com.think.manager.guide;
using com.think.manager.dialog;

public class BuildInfoViewScript : SceneViewer
{
    /// <summary>
    /// Method name written onto every function button, so a click on any of them calls OnFunction
    /// on this object.
    /// </summary>
    private const string FUNCTION_NAME = "OnFunction";
    public UILabel[] labels;
    public LabelTickUpdater ltuLevel;
    public UIButtonEventScript btnUpgrade;
    public UIButtonEventScript[] functions; 
    public UILabel[] functionsName;
    public UITexture texture;
    /// <summary>
    /// Set in _OnAwake and cleared in _OnDestroy, so Exists reports whether a view is currently
    /// alive.
    /// </summary>
    public static BuildInfoViewScript Instance = null;
    public static bool Exists 
    {
        get 
        {
            return Instance != null;
        }
    }

    /// <summary>
    /// True only when the latest Response is the same building at a higher level; otherwise Init
    /// sets isSkipOnce on the level updater.
    /// </summary>
    private bool isUpgrade;
    public CDListViewScript cdList;
    public UILabel labelUpgradeName;
    /// <summary>
    /// Type whose buttons and texture are currently laid out; starting at byte.MaxValue makes the
    /// first Init build them.
    /// </summary>
    private byte lastBuildingType = byte.MaxValue;
    public UILabel labelLimit;
    public GuideViewScript guideView;
    public UIPanel mPanel;
    private ConstructResponse response;
    public ConstructResponse Response 
    {
        get 
        { 
            return response;         
        }
        // The previous response is compared before being replaced: the same ConstructType going
        // from level 3 to 4 sets isUpgrade true, while a different building or the first
        // assignment leaves it false. Every assignment triggers Init.
        set
        {
            isUpgrade = false;
            if(response!=null && response.ConstructType == value.ConstructType)
            {
                isUpgrade = value.Level>response.Level;
            }

            response = value;
            Init();
        }
    }

    protected override void _OnAwake()
    {
        base._OnAwake();
        Instance = this;
    }

    protected override void _OnDestroy()
    {
        base._OnDestroy();
        Instance = null;
    }

    protected override void OnSwitch(int index)
    {
        // Pane entries come from the navigation items of scene 60002; an out-of-range index falls
        // back to the first pane.
        SceneItem item = SceneSwitchManager.instance.GetSceneItem(60002);
        if (index < 0 || index >= item.NaviPaneItems.Count)
        {
            index = 0;
        }

        NaviPaneItem paneItem = item.NaviPaneItems[index];
        if (GameCache.playerCities != null) 
        {
            // The pane's Event value is matched against ConstructType; with no city data or no
            // match, Response is left unchanged.
            foreach (ConstructResponse cr in GameCache.playerCities.ConstructResponseList) 
            {
                if (cr.ConstructType == paneItem.Event) 
                {
                    Response = cr;
                    break;
                }
            }
        }
    }

    public BuildingItem BuildingItem 
    {
        get 
        {
            // Looked up afresh on each access from the current Response, so Response must be set
            // before this is read.
            return BuildingFunctionManager.instance.GetBuildingItem(Response.ConstructType);
        }
    }

    private void Init()
    {
        BuildingItem building = BuildingItem;
        // An unknown building type leaves the whole view as it was.
        if(building==null)
        {
            return;
        }

        // Layout work runs only when the type changes; a level change of the same building goes
        // straight to the labels.
        if(lastBuildingType!=building.Type)
        {
            lastBuildingType = building.Type;
            // Every button is hidden and its notify id reset first, so buttons from the previous
            // building don't stay visible.
            foreach (UIButtonEventScript btnc in functions) 
            {
                FunctionNotify fn = btnc.GetComponent<FunctionNotify>();
                if(fn!=null)
                {
                    fn.FunctionId = 0;
                }

                Utils.SetActive(btnc.gameObject, false);
            }

            Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
            material.mainTexture = Utils.LoadTextureAsResource("Ui/" + building.Texture);
            texture.material = material;

            // Each FunctionItem's Index picks the button slot, so Index must fit both the
            // functions and functionsName arrays. Position, collider size, key event and label are
            // copied onto that button.
            if (building.Functions.Count > 0)
            {
                foreach (FunctionItem fi in building.Functions)
                {
                    Utils.SetActive(functions[fi.Index].gameObject,true);
                    functions[fi.Index].transform.localPosition = fi.Position;
                    BoxCollider bc = functions[fi.Index].GetComponent<BoxCollider>();
                    bc.size = fi.Scale;
                    functions[fi.Index].receiver = this.gameObject;
                    functions[fi.Index].keyEvent = fi.Event;
                    functions[fi.Index].functionName = FUNCTION_NAME;
                    functionsName[fi.Index].text = fi.Name;
                    FunctionNotify fn = functions[fi.Index].GetComponent<FunctionNotify>();
                    if (fn != null)
                    {
                        fn.FunctionId = fi.Notify;
                    }
                }
            }

            // The upgrade button's notify id is 70000 plus the construct type, e.g. type 3 gives
            // 70003; the component is added if the button lacks one.
            FunctionNotify btnFn = btnUpgrade.gameObject.GetComponent<FunctionNotify>();
            if (btnFn == null)
            {
                btnFn = btnUpgrade.gameObject.AddComponent<FunctionNotify>();
            }
            btnFn.FunctionId = 70000 + response.ConstructType;

            labelUpgradeName.text = "升级"+building.Name;
            labels[1].text = response.Desc;
        }

        // When the level didn't rise (first show or another building), the tick updater is told to
        // skip its next change.
        if(!isUpgrade)
        {
            ltuLevel.isSkipOnce = true;
        }
        
        labels[2].text = "[ffffff]升级需要 [-]"+response.NeedMoney+"铜钱";

        labels[3].text = Utils.GetDurationTimeString2(response.CdTime);
        ltuLevel.Text = Convert.ToString(response.Level);
        checkUpgradeValid();
    }

    /// <summary>
    /// A missing money property counts as 0. With enough money and a free CD_TYPE_BUILD_5 slot, a
    /// city request with argument 1 is sent for this construct type. Otherwise, if a cooldown list
    /// exists, a guide arrow appears beside a row for three seconds and the list background is
    /// highlighted.
    /// </summary>
    void OnUpgrade()
    {
        if (this.response != null)
        {
            object moneyObj = PlayerManager.instance.GetProperty(Property.money);
            int money = moneyObj == null ? 0 : Convert.ToInt32(moneyObj);
            if (money < response.NeedMoney) 
            {
                this.SceneManager.AddTips("铜钱不足");
                return;
            }

            if(CDTimeManager.instance.CanUseCDTimeByType(Param.CD_TYPE_BUILD_5))
            {
                RequestWrapper request;
                RequestFactory.GetPlayerCityRequest(out request, 1, this.response.ConstructType);
                com.think.io.QueueCache.instance.sendRequest(request);
            }
            else
            {
                if(cdList.CDList != null)
                {
                    CDListItemViewScript cdItemView = null;
                    // index ends one above the matching row's 1-based position: a match on the
                    // first row gives 2, on the fourth gives 5; with no match it is the row count
                    // plus one.
                    int index = 1;
                    foreach(CDListItemViewScript item in cdList.CDList)
                    {
                        ++index;
                        if (item.Response.Type == Param.CD_TYPE_ADD_BUILD_6)
                        {
                            cdItemView = item;
                            break;
                        }
                    }

                    if(cdItemView!=null) 
                    {
                        GuideItem item = new GuideItem();
                        string text = cdItemView.labelType.text;
                        // If the found row's type label contains VIP, the arrow moves to the first
                        // row instead and the message changes.
                        if(!string.IsNullOrEmpty(text) && text.IndexOf("VIP")!=-1)
                        {
                            cdItemView = cdList.CDList[0];
                            item.Message = "强行开工";
                        }
                        else
                        {
                            item.Message = "新招民夫";
                        }
                        
                        cdItemView.SetTipsByColor(3);

                        // Arrow target uses a fixed x of -252 and a y equal to the parent's y plus
                        // the row's own offset.
                        Vector3 itemPos = cdItemView.transform.localPosition;
                        Vector3 pos = cdItemView.transform.parent.localPosition;
                        pos.x = -252;
                        pos.y += itemPos.y;
                        guideView.Target = pos;
                        guideView.GuideItem = item;
                        Utils.SetActive(guideView.gameObject, true);
                        // A match at the fifth row or later (index above 5) resets the panel's
                        // clip range and position.
                        if(index>5)
                        {
                            mPanel.clipRange = new Vector4(0, -93.73169f, 220, 400);
                            mPanel.transform.localPosition = new Vector3(480, 158.7317f, -1);
                        }

                        Invoke("setUnActiveGuideView", 3);
                    }
                    else
                    {
                        // Without such a row, every row is tinted and the arrow points at the
                        // first row, so the list is expected to hold at least one row here.
                        foreach (CDListItemViewScript cdItem in cdList.CDList) 
                        {
                            cdItem.SetTipsByColor(3);
                        }

                        Vector3 itemPos = cdList.CDList[0].transform.localPosition;
                        Vector3 pos = cdList.CDList[0].transform.parent.localPosition;
                        pos.x = -252;
                        pos.y += itemPos.y;
                        guideView.Target = pos;
                        GuideItem item = new GuideItem();
                        item.Message = "恢复体力";
                        guideView.GuideItem = item;
                        Utils.SetActive(guideView.gameObject, true);
                        Invoke("setUnActiveGuideView", 3);
                    }

                    global::SceneManager.Instance.createHighLight(0, cdList.spriteCDListBackground.transform, 0, 1, 3, 1);
                }

                // This tip is appended whenever the build slot is busy, whether or not the
                // cooldown list exists.
                appendTip("没有空闲的民夫队", 0);
            }
        }
    }

    /// <summary>
    /// Construct type 1 is the reference: any other building at the same level as type 1 is
    /// blocked, e.g. type 1 at level 5 blocks this building at 5 but lets it through at 4. With no
    /// type 1 entry refLevel stays 0. The money check runs next, and passing both clears the limit.
    /// </summary>
    private void checkUpgradeValid()
    {
        if(response.ConstructType!=1)
        {
            int refLevel = 0;
            if (GameCache.playerCities != null)
            {
                foreach (ConstructResponse cr in GameCache.playerCities.ConstructResponseList)
                {
                    if (cr.ConstructType == 1)
                    {
                        refLevel = cr.Level;
                        break;
                    }
                }
            }

            if(response.Level == refLevel)
            {
                setLimit("官府等级不足", true);
                return;
            }
        }

        object moneyObj = PlayerManager.instance.GetProperty(Property.money);
        int money = moneyObj == null ? 0 : Convert.ToInt32(moneyObj);
        if (money < response.NeedMoney)
        {
            setLimit("铜钱不足", true);
            return;
        }

        setLimit(null, false);
    }

    /// <summary>
    /// true shows the message and disables the upgrade button; false empties and hides the label
    /// and re-enables the button.
    /// </summary>
    private void setLimit(string message, bool isLimit)
    {
        if(isLimit)
        {
            labelLimit.text = message;
            Utils.SetActive(labelLimit.gameObject, true);
            btnUpgrade.setEnable(false);
            btnUpgrade.setState(false);
        }
        else
        {
            labelLimit.text = string.Empty;
            Utils.SetActive(labelLimit.gameObject, false);
            btnUpgrade.setEnable(true);
            btnUpgrade.setState(true);
        }
    }

    /// <summary>
    /// Called through Invoke three seconds after the guide arrow is shown.
    /// </summary>
    void setUnActiveGuideView()
    {
        Utils.SetActive(guideView.gameObject, false);
    }

    /// <summary>
    /// Unknown key events are ignored. A function with a scene id stores this scene as the parent,
    /// loads the target and closes this view, and the switch still runs afterwards. Events 1002,
    /// 4001 and 4002 send requests (conscript with 2 and with 1); any other event without a scene
    /// shows the locked-function tip.
    /// </summary>
    void OnFunction(int keyEvent)
    {
        FunctionItem fi = BuildingItem.GetFunctionItem(keyEvent);
        if (fi == null)
        {
            return;
        }

        if(fi.SceneId != 0)
        {
            SceneManager.CacheParentSceneId = SceneId;
            SceneManager.loadScene(fi.SceneId);
            OnBack();
        }

        switch(keyEvent)
        {
            case 1002:
                RequestFactory.SendCureWaterReqeust(0);
                break;
            case 4001:
            {
                RequestWrapper request;
                RequestFactory.GetConscriptRequest(out request, 2);
                QueueCache.instance.sendRequest(request);
                break;
            }
            case 4002:
            {
                RequestWrapper request;
                RequestFactory.GetConscriptRequest(out request, 1);
                QueueCache.instance.sendRequest(request);
                break;
            }
            default:
            {
                if (fi.SceneId == 0)
                {
                    global::SceneManager.Instance.LockFunction("功能未开放");
                }
                break;
            }
        }
    }
}
