/*
 * Runs an equipment upgrade screen. Choosing a general or the shared package fills the equipment
 * list with its type-1 bag items, and choosing an item shows its properties and turns both upgrade
 * buttons on or off after a money and construct-level check. An upgrade button sends an intensify
 * request of type 0 or 1. A GoodsItem response arriving through UpdateItem is stored in
 * tempBagResponse and starts a timed rotation animation. When that animation ends,
 * EndIntensifyAnimation spawns an effect, and UpdateItemAttribute queues attribute-difference tips
 * and adopts the upgraded item as the current one. Immediate fight-capacity updates on the
 * FrameWorkViewScript are switched off at start, so this view triggers them itself after a
 * selection and after an upgrade.
 */
using System;
using UnityEngine;
using com.think.data.cache.package;
using com.think.messages;
using com.think.data.cache;
using com.think.io;
using System.Collections.Generic;
using com.think.data.cache.player;

public class IntensifyViewScript : SceneViewer,com.think.data.cache.package.IPackageUpdater,com.think.data.cache.IUpdater
{
	public IntensifyPropertyViewScript propertyView;
	public IntensifyEquipUpdateScript equipUpdate;
	public UILabel labelLimit;
	public UIButtonEventScript buttonIntensify;
	public UIButtonEventScript buttonIntensify5;

	public UITexture[] textIntensifyAnimation;
	public TweenRotation[] tweenintensifyAnimation;
	public Transform[] intensfiyAnimatonTrans;
	public GameObject[] prfabsIntensify;
	public Transform TransformAttribute;

    /// <summary>
    /// Rotation angles chosen per animation step: index 0 (60) for the first step, 2 (-60) for
    /// middle steps and 1 (180) for the last step.
    /// </summary>
    public int[] intensifyAnimationAngle = new int[]{60,180,-60};
    /// <summary>
    /// Number of rotation steps, set by OnIntensify before the request is sent: 2 for a single
    /// upgrade, 4 for the five-times button.
    /// </summary>
    private int intensifyAnimationCount = 0;
    public float intensifyAnimationTime = 1.0f;
    /// <summary>
    /// Length of each rotation step and the gap between steps; OnIntensify overwrites it with 0.5
    /// or 0.25, so the inspector value only lasts until the first upgrade.
    /// </summary>
    public float intensifyAnimationduration = 1f;
    /// <summary>
    /// One row per animated texture; column 0 is the resting colour applied in _OnAwake and again
    /// in StartIntensifyAnimation2.
    /// </summary>
    private Color[,] intensifyColor = new Color[,]{{Color_.GetColor(82,82,82),Color_.GetColor(171,171,171)},
                                                    {Color_.GetColor(110,110,110),Color_.GetColor(211,211,211)},
                                                    {Color_.GetColor(200,200,200),Color_.GetColor(255,255,255)}};
    private bool isIntensifyAnimation = false;
    /// <summary>
    /// Upgraded item from the latest GoodsItem response; it bridges the response and the
    /// post-animation update and is cleared in OnSelectItem and StartIntensifyAnimation3.
    /// </summary>
    private BagResponse tempBagResponse;
    private GeneralResponse currentGeneral;
    private BagResponse currentEquip;    
    private FrameWorkViewScript frameWork;
    
    /// <summary>
    /// Tip strings waiting to be shown; AddAttributeTip takes them from the front.
    /// </summary>
    private List<String> attributeLists;

    private string addKey = " + ";
    private string sColor = "[00ff00]";
    private string sFight = "[00ff00]战力 + ";
	/// <summary>
	/// Clearing IsImmediateFightCapaCity leaves the fight-capacity refresh to the explicit
	/// ImmediateFightCapaCity calls in this class.
	/// </summary>
	protected override void _OnStart ()
	{
        base._OnStart();
        frameWork = GetComponentView<FrameWorkViewScript>();
        frameWork.IsImmediateFightCapaCity = false;
	}

    /// <summary>
    /// Every animated texture starts in its resting colour with its tween disabled, so nothing
    /// turns until a response arrives; each array must be at least as long as
    /// textIntensifyAnimation, and intensifyColor has three rows.
    /// </summary>
    protected override void _OnAwake()
    {
        base._OnAwake();
        for (int i = 0, max = textIntensifyAnimation.Length; i < max; i++)
        {
            textIntensifyAnimation[i].color = intensifyColor[i,0];
            tweenintensifyAnimation[i].enabled = false;
        }

    }

    private void OnSelectItem(BagResponse bag)
    {
        // A pending upgraded item gets its list entry refreshed before the selection changes, so
        // the list never keeps its old state.
        if (tempBagResponse != null)
        {
            equipUpdate.RefreshSingle(tempBagResponse);
            tempBagResponse = null;
        }
        currentEquip = bag;
        propertyView.Response = bag;
        // The result is ignored here; the call matters because it sets the limit label and the
        // button states.
        checkIntensifyValid(currentEquip);
        if (frameWork != null)
        {
            frameWork.ImmediateFightCapaCity();
        }
    }

    private void OnIntensify(int index)
    {
        if (currentEquip != null)
        {
            byte type = 0;
            // Index 5 means the five-times button, which sends request type 1 with four 0.25 s
            // steps; any other index sends type 0 with two 0.5 s steps. The values wait in fields
            // until the response starts the animation.
            if (index == 5)
            {
                intensifyAnimationCount = 4;
                intensifyAnimationduration = 0.25f;
                type = 1;
            }
            else
            {
                type = 0;
                intensifyAnimationduration = 0.5f;
                intensifyAnimationCount = 2;
            }

            RequestWrapper request;
            RequestFactory.GetEquipmentIntensifyRequest(out request, type, currentEquip.InstanceID);
            QueueCache.instance.sendRequest(request);
        }
    }

    /// <summary>
    /// Money comes from the player property, and the level comes from the first construct of type
    /// 7, or stays 0 if cities are not loaded. The check fails when attribute 16 of the item
    /// exceeds the money, or when the level is not above the item's IntensifyLevel. For example,
    /// level 5 against intensify level 5 blocks the upgrade, while intensify level 4 passes. The
    /// money test runs first, so its message wins when both fail.
    /// </summary>
    private bool checkIntensifyValid(BagResponse equip)
    {
        int money = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.money));
        int level = 0;
        if (GameCache.playerCities != null)
        {
            foreach (ConstructResponse c in GameCache.playerCities.ConstructResponseList)
            {
                if (c.ConstructType == 7)
                {
                    level = c.Level;
                    break;
                }
            }
        }

        if (equip.ItemDetail.AttributeMap.ContainsKey(16) && equip.ItemDetail.AttributeMap[16] > money)
        {
            activeLimit("铜钱不够");
            return false;
        }
        if (level <= equip.ItemDetail.IntensifyLevel)
        {
            activeLimit("西市等级不足");
            return false;
        }

        Utils.SetActive(labelLimit.gameObject, false);
        buttonIntensify.setState(true);
        buttonIntensify.setEnable(true);
        buttonIntensify5.setState(true);
        buttonIntensify5.setEnable(true);
        return true;
    }

    /// <summary>
    /// Shows the text and disables both buttons; the success path of checkIntensifyValid undoes
    /// exactly this.
    /// </summary>
    private void activeLimit(string text)
    {
        Utils.SetActive(labelLimit.gameObject, true);
        labelLimit.text = text;
        buttonIntensify.setState(false);
        buttonIntensify.setEnable(false);
        buttonIntensify5.setState(false);
        buttonIntensify5.setEnable(false);
    }

    /// <summary>
    /// Clears the selection. The general's cached package is used when it has bags; otherwise
    /// package operation 0 is requested for the general, and its result comes back through
    /// UpdateItem.
    /// </summary>
    private void OnActivateGeneral(GeneralResponse general)
    {
        currentGeneral = general;
        currentEquip = null;
        equipUpdate.Refresh(null);
        propertyView.Response = null;
        PackageItem pi = PackageManager.instance.GetPackageItemByOwnerUserId(general.General_id);
        if (pi != null && pi.Bags != null)
        {
            UpdatePackage(pi);
        }
        else
        {
            RequestFactory.GetPackageOperation(0, general.General_id, 0, 0, 0);
        }
    }

    private void OnActivatePackage()
    {
        currentGeneral = null;
        currentEquip = null;
        equipUpdate.Refresh(null);
        propertyView.Response = null;
        if (PackageManager.instance.piPack != null)
        {
            // A loaded but empty shared package triggers operation 1; if piPack is null, the list
            // just stays cleared.
            if (PackageManager.instance.piPack.Bags == null ||PackageManager.instance.piPack.Bags.Count == 0 )
            {
                RequestFactory.GetPackageOperation(1, 0, 0, 0, 0);
            }
            else
            {
                UpdatePackage(PackageManager.instance.piPack);
            }
        }
    }

    private void OnGeneralAttribute()
    {
        if (currentGeneral != null)
        {
            GeneralAttributeViewScript view = SceneManager.loadScene<GeneralAttributeViewScript>(60038);
            if (view)
            {
                view.Response = currentGeneral;
            }
        }
    }

    /// <summary>
    /// Only bag entries whose Type is 1 reach the equipment list, in their package order.
    /// </summary>
    private void UpdatePackage(PackageItem pi)
    {
        List<BagResponse> sResponses= new List<BagResponse>();
        for (int i = 0; i < pi.Bags.Count; i++)
        {
            BagResponse item = pi.Bags[i].Response;
            if (item.Type == 1)
            {
                sResponses.Add(item);
            }
        }
        equipUpdate.Refresh(sResponses);
    }

    public void Refresh(com.think.messages.EquipmentIntensifyResponse response)
    {
        // The selection is replaced only when instance ids match. The current item is still
        // revalidated and the response's list entry is still refreshed either way.
        if (currentEquip != null && currentEquip.InstanceID == response.BagResponse.InstanceID)
        {
            propertyView.Response = response.BagResponse;
            currentEquip = response.BagResponse;
        }
        
        if (currentEquip != null)
        {
            checkIntensifyValid(currentEquip);
        }
        equipUpdate.RefreshSingle(response.BagResponse);
    }

    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (type == UpdateType.Response)
        {
            if (item.GetUpdateItemType() == UpdateItemType.PackageItem)
            {
                PackageItem packageItem = item as PackageItem;
                // && binds tighter than ||, so the package is accepted if it has owner 0 while no
                // general is chosen, or if its owner is the chosen general.
                if (packageItem.OwnerUserID == 0 && currentGeneral == null || (currentGeneral != null && packageItem.OwnerUserID == currentGeneral.General_id))
                {
                    UpdatePackage(packageItem);
                }
            }
            else if (item.GetUpdateItemType() == UpdateItemType.GoodsItem)
            {
                GoodsItem goodsItem = item as GoodsItem;
                // The view itself is not updated here; UpdateItemAttribute applies the stored item
                // once the animation ends.
                tempBagResponse = goodsItem.Response;
                StartIntensifyAnimation();
            }
        }
    }

    private void StartIntensifyAnimation()
    {
        tweenintensifyAnimation[0].enabled = true;
        tweenintensifyAnimation[1].enabled = true;
        tweenintensifyAnimation[2].enabled = true;
        
        tweenintensifyAnimation[0].Play(true);
        tweenintensifyAnimation[1].Play(true);
        tweenintensifyAnimation[2].Play(true);
        
        // The end is scheduled at twice the step length: 1 s for a single upgrade and 0.5 s for
        // the five-times one.
        Invoke("EndIntensifyAnimation", intensifyAnimationduration * 2);
        // Each step j rotates every texture after j * duration. With 2 steps of 0.5 s, the angles
        // are 60 at 0 s and 180 at 0.5 s. With 4 steps of 0.25 s, they are 60, -60, -60 and 180 at
        // 0, 0.25, 0.5 and 0.75 s.
        for (int j = 0, jmax = intensifyAnimationCount, index = 0; j < jmax; j++)
        {
            for (int i = 0, max = textIntensifyAnimation.Length; i < max; i++)
            {
                if (j == 0)
				{}
                else if (j == jmax -1)
                {
                    index = 1;
                }
                else
                {
                    index = 2;
                }
                // Copies taken per iteration so that each closure keeps its own texture and angle
                // instead of the loop variables' final values.
                int textIndex = i;
                int angleIndex = index;
                InvokeX(() => {
                    AddTweenRotation(textIntensifyAnimation[textIndex].gameObject, intensifyAnimationAngle[angleIndex]);
                }
                , intensifyAnimationduration * j);
            }
        }
    }

    /// <summary>
    /// Runs an action after a delay through a coroutine; unlike Invoke, it accepts a closure.
    /// </summary>
    private void InvokeX(System.Action action, float time)
    {
        StartCoroutine(InvokeXRoutine(action, time));
    }

    private System.Collections.IEnumerator InvokeXRoutine(System.Action action, float time)
    {
        yield return new WaitForSeconds(time);
        action();
    }

    /// <summary>
    /// Swaps any existing TweenRotation for a new one that starts where the old one ended, reduced
    /// modulo 360. For example, an old end of z=420 gives a start of 60, and adding 180 gives an
    /// end of 240. DestroyImmediate removes the old component at once, so only one TweenRotation is
    /// left on the object.
    /// </summary>
    private void AddTweenRotation(GameObject o,int angle)
    {
        TweenRotation tweenRo = o.GetComponent<TweenRotation>();
        Vector3 startAngel = Vector3.zero;
        if (tweenRo != null)
        {
            startAngel = tweenRo.to;
            DestroyImmediate(tweenRo);
            tweenRo = null;
        }
        startAngel.z = startAngel.z % 360;

        tweenRo = o.AddComponent<TweenRotation>();
        tweenRo.from = startAngel;
        tweenRo.duration = intensifyAnimationduration;
        startAngel.z += angle;
        tweenRo.to = startAngel;
        tweenRo.Play(true);
    }

    /// <summary>
    /// Stops the three ring tweens, spawns the first effect prefab under the second anchor and
    /// applies the stored upgrade.
    /// </summary>
    private void EndIntensifyAnimation()
    {
        tweenintensifyAnimation[0].enabled = false;
        tweenintensifyAnimation[1].enabled = false;
        tweenintensifyAnimation[2].enabled = false;
        Utils.getInst(intensfiyAnimatonTrans[1].gameObject, prfabsIntensify[0]);
        UpdateItemAttribute();
        isIntensifyAnimation = false;
    }

    private void StartIntensifyAnimation3()
    {
        // The spawned effect destroys itself after destroyTime; tempBagResponse is cleared here as
        // the last step of the sequence.
        GameObject o = Utils.getInst(intensfiyAnimatonTrans[2].gameObject, prfabsIntensify[1]);
        SM_destroyThisTimedC sm = o.AddComponent<SM_destroyThisTimedC>();
        sm.destroyTime = 1;
        if (frameWork != null)
        {
            frameWork.ImmediateFightCapaCity();
        }
        tempBagResponse = null;
    }

    /// <summary>
    /// Resets the texture colours and spawns one prefab per attribute key at the second anchor,
    /// shifted by GetRand(-50, 50) on x. Each one moves to the third anchor, and
    /// StartIntensifyAnimation3 runs 0.5 s later. tempBagResponse must still be set when this runs.
    /// </summary>
    private void StartIntensifyAnimation2()
    {
        for (int i = 0, max = textIntensifyAnimation.Length; i < max; i++)
        {
            textIntensifyAnimation[i].color = intensifyColor[i,0];
        }
        int sMax = tempBagResponse.ItemDetail.AttributeMap.Keys.Count;
        for (int sI = 0; sI < sMax; sI++)
        {
            GameObject o = Utils.getInst(intensfiyAnimatonTrans[0].gameObject, prfabsIntensify[0]);
            Vector3 v = intensfiyAnimatonTrans[1].localPosition;
            v.x += Utils.GetRand(-50, 50);
            o.transform.localPosition = v;
            AddTweenPos(o, intensfiyAnimatonTrans[2].localPosition);
        }
        Invoke("StartIntensifyAnimation3", 0.5f);
    }

    /// <summary>
    /// If the upgraded item is the selected one, a tip is built for each attribute except 16 and
    /// except keys with no name mapping. The tip shows the difference when the old item had the
    /// key, or the full value otherwise; for example, old 100 and new 120 gives "+ 20". The list
    /// entry and the button check then always use the upgraded item, even when it is not selected.
    /// </summary>
    private void UpdateItemAttribute()
    {
        if (tempBagResponse != null)
        {
            if (currentEquip != null && currentEquip.InstanceID == tempBagResponse.InstanceID)
            {
                if (attributeLists == null)
                {
                    attributeLists = new List<string>();
                }
                foreach (byte key in tempBagResponse.ItemDetail.AttributeMap.Keys)
                {
                    if (key == 16)
                        continue;
                    if (!GameCache.PropertiesNameMapping.ContainsKey(key))
                        continue;
                    string s = sColor + GameCache.PropertiesNameMapping[key] + addKey;
                    if (currentEquip.ItemDetail.AttributeMap.ContainsKey(key))
                    {
                        s = s + (tempBagResponse.ItemDetail.AttributeMap[key] - currentEquip.ItemDetail.AttributeMap[key]);
                    }
                    else
                    {
                        s = s + tempBagResponse.ItemDetail.AttributeMap[key];
                    }
                    attributeLists.Add(s);
                }
                // The fight-capacity change is read here, before ImmediateFightCapaCity runs
                // below.
                if (frameWork != null && frameWork.HasChangeFightCapaCityNum > 0)
                {
                    attributeLists.Add(sFight + frameWork.HasChangeFightCapaCityNum);
                }
                if (attributeLists.Count > 0)
                {
                    AddAttributeTip();
                }
                propertyView.Response = tempBagResponse;
                currentEquip = tempBagResponse;
            }
            equipUpdate.RefreshSingle(tempBagResponse);
            checkIntensifyValid(tempBagResponse);
            if (frameWork != null)
            {
                frameWork.ImmediateFightCapaCity();
            }
        }
    }

    /// <summary>
    /// Shows one tip, removes it and reschedules itself every 0.5 s; it stops when the list is
    /// empty or null.
    /// </summary>
    private void AddAttributeTip()
    {
        if (attributeLists != null && attributeLists.Count > 0)
        {
            AddViewTip(Param.OTHER_Tip5, TransformAttribute.gameObject, attributeLists[0]);
            attributeLists.RemoveAt(0);
            Invoke("AddAttributeTip", 0.5f);
        }
    }

    /// <summary>
    /// A 0.5 s bounce-in move. When it finishes, NGUI sends EndIntensifyMove to this object through
    /// eventReceiver and callWhenFinished, which destroys the moved object.
    /// </summary>
    private void AddTweenPos(GameObject o,Vector3 to)
    {
        TweenPosition tweenPos = o.AddComponent<TweenPosition>();
        tweenPos.from = o.transform.localPosition;
        tweenPos.to = to;
        tweenPos.method = UITweener.Method.BounceIn;
        tweenPos.duration = 0.5f;
        tweenPos.eventReceiver = gameObject;
        tweenPos.callWhenFinished = "EndIntensifyMove";
    }

    private void EndIntensifyMove(TweenPosition tw)
    {
        GameObject.Destroy(tw.gameObject);
    }

    /// <summary>
    /// List updates are ignored by this view.
    /// </summary>
    public void UpdateItemList(List<IUpdateItem> items)
    {
    }


}
