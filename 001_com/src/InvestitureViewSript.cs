/*
 * Runs the investiture screen. Choosing a general sends request type 0 and fills the current card.
 * Each response goes through the Response setter, which caches it per general. Type 0 refreshes
 * the next card, the tween and the progress bar, and type 1 shows the result background and starts
 * a guide. Progress compares the general's specialty attribute with the response target, and
 * operation 1 sends request type 1 only once that target is reached. General updates reach
 * UpdateItem while the view is registered with GeneralManager, from start to destroy.
 */
using System;
using System.Collections.Generic;
using com.think.data.cache;
using com.think.data.cache.general;
using com.think.manager.guide;
using com.think.messages;
using UnityEngine;
using com.think.io;

public class InvestitureViewSript : SceneViewer,com.think.data.cache.IUpdater {
    public UISlider sliderGeneralAttribute;
    public UILabel labelGeneralAttribute;
    public UILabel labelAttributeYou;
    public UISprite spriteButtonBackground;
    public UIPanel panelGeneral;
    public TweenPosition tweenInvestiture;
    public UIButtonEventScript buttonToMi;

    private GeneralResponse currentGeneral;
    public InvestitureGeneralItemScript currentInvestiture;
    public InvestitureGeneralItemScript nextInvestiture;
    public GameObject objInvestitureBackground;
    /// <summary>
    /// Attribute value and target from the last SetInvestitureResponse, read by OnOperation to
    /// decide whether to confirm.
    /// </summary>
    private int attributeData = 0;
    private int target_value = 0;
    private InvestitureResponse iResponse;
    
    /// <summary>
    /// Last investiture response for each general id.
    /// </summary>
    private Dictionary<int, InvestitureResponse> lInvestiture = new Dictionary<int, InvestitureResponse>();
	// Use this for initialization
    protected override void _OnStart()
    {
        base._OnStart();
        GeneralManager.instance.regist(this);

        // The saved function id is reset to 0 once matched, so the highlight on buttonToMi appears
        // once; its id is the low 24 bits of the current time.
        if (GameCache.Save_Function_Id == 60205)
        {
            GameCache.Save_Function_Id = 0;
            int highlightId = (int)(Utils.getCurrentTime() & 0xFFFFFF);
            SceneManager.createHighLight(highlightId, buttonToMi.transform, 2, 0, 4.0f, 1.0f);
        }
    }
    protected override void _OnDestroy()
    {
        GeneralManager.instance.unregist(this);
        base._OnDestroy();
    }

    private void OnActivateGeneral(GeneralResponse general)
    {
        currentGeneral = general;
        RequestFactory.sendInvestitureRequest(0, general.General_id);
        currentInvestiture.setCurrentGeneralInfomation(general);
    }

    private void UpdateGeneral(GeneralItem general)
    {
        // Progress is recalculated only for the selected general, and only after a response has
        // arrived.
        if (iResponse != null && currentGeneral != null && currentGeneral.General_id == general.Response.General_id)
        {
            currentGeneral = general.Response;
            SetInvestitureResponse(iResponse);
        }
    }

    private void OnOperation(int keyEvent)
    {
        switch(keyEvent)
        {
            case 1:
                if (currentGeneral != null)
                {
                    // Needs a positive target that has been reached; for example, attribute 80
                    // against target 100 sends nothing.
                    if (attributeData >= target_value && target_value > 0)
                    {
                        RequestFactory.sendInvestitureRequest(1, currentGeneral.General_id);
                    }
                }
                break;
            case 2:
                if (currentGeneral != null)
                {
                    SceneManager.Instance.loadScene<MJViewScript>(60205).Response = currentGeneral;
                }
                break;
            case 3:
                if (currentGeneral != null)
                {
                    SceneManager.Instance.loadScene<CultureViewScript>(60004).OnActivateGeneral(currentGeneral);
                }
                break;
            case 4:
            	break;
        }
    }

	public InvestitureResponse Response
	{
		set
		{
			iResponse = value;
            // When a general's next icon changes, the general's Icon is set to the previously
            // cached Next_icon before the cache is overwritten. For example, a cache holding A and
            // a response holding B gives the general icon A.
            if (lInvestiture.ContainsKey(iResponse.General_id))
            {
                // 由于图片更换 单独做更新
                if (lInvestiture[iResponse.General_id].Next_icon != iResponse.Next_icon)
                {
                    GeneralResponse newRes = GeneralManager.instance.GetGeneralById(iResponse.General_id);
                    newRes.Icon = lInvestiture[iResponse.General_id].Next_icon;
                    GeneralManager.instance.UpdateGeneral(newRes);
                }
                lInvestiture[iResponse.General_id] = iResponse;
            }
            else
            {
                lInvestiture.Add(iResponse.General_id, iResponse);
            }
            
            
			// Type 1 starts guide General_id + 20000 with "OnShowResult" as its callback name on
			// this object. Types other than 0 and 1 are only cached.
			if (iResponse.Type == 1)
			{
            	GuideManager.instance.activeGuideFromOutside(iResponse.General_id + 20000, this.gameObject, "OnShowResult");
				Utils.SetActive(objInvestitureBackground,true);
				currentInvestiture.setCurrentGeneralInfomation(currentGeneral);
				nextInvestiture.SetGeneralInfo(currentGeneral, iResponse);
			}
			else if (iResponse.Type == 0)
			{
				nextInvestiture.SetGeneralInfo(currentGeneral, iResponse);
				tweenInvestiture.Reset();
				tweenInvestiture.Play(true);
				SetInvestitureResponse(iResponse);
            }
		}
	}

    /// <summary>
    /// Hides the result background that a type 1 response shows.
    /// </summary>
    private void hideInvestiture()
    {
        Utils.SetActive(objInvestitureBackground, false);
    }

    private void SetInvestitureResponse(InvestitureResponse response)
    {
        // Specialty_type chooses which base property is the progress value. Any other value keeps
        // the previous attributeData and label. For example, 80 of 100 gives slider 0.8 and label
        // "80/100". The button sprite switches only when the target is nonzero and reached.
        if(currentGeneral!=null && currentGeneral.General_id == response.General_id)
        {
            switch (currentGeneral.Specialty_type)
            {
                case 0:
                    // 武力
                    attributeData = currentGeneral.BaseProp.Power;
                    labelAttributeYou.text = "武力";
                    break;
                case 1:
                    // 绝技
                    attributeData = currentGeneral.BaseProp.Skill;
                    labelAttributeYou.text = "绝技";
                    break;
                case 2:
                    //智谋
                    attributeData = currentGeneral.BaseProp.Magic;
                    labelAttributeYou.text = "智谋";
                    break;
                default:
                    break;
            }

            target_value = response.Target_value;
            sliderGeneralAttribute.sliderValue = (float)attributeData / response.Target_value;
            labelGeneralAttribute.text = attributeData + "/" + response.Target_value;

            spriteButtonBackground.spriteName = (attributeData >= response.Target_value && response.Target_value != 0) ? "10288" : "10296";
        }
    }

    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        // Only a general response for the selected general refreshes the current card.
        if (type == UpdateType.Response && item.GetUpdateItemType() == UpdateItemType.GeneralItem)
        {
            GeneralItem generalItem = item as GeneralItem;

            if (currentGeneral != null && currentGeneral.General_id == generalItem.Response.General_id)
            {
                currentInvestiture.setCurrentGeneralInfomation(generalItem.Response);
            }
        }
    }

    /// <summary>
    /// List updates are ignored by this view.
    /// </summary>
    public void UpdateItemList(List<IUpdateItem> items)
    {
    }
}
