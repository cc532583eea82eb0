/*
 * Fills one general card with a name, a level, an investiture title and an icon, then restarts its
 * TweenAlpha fade. The icon this card loaded itself is kept in tempGeneralIcon, so it can be
 * released through DelGeneralSpriteIcon before another is loaded and when the card is destroyed.
 */
using System;
using UnityEngine;
using com.think.data.cache.general;

public class InvestitureGeneralItemScript : MonoBehaviour {

    public UILabel labelNextTip;
    public UILabel labelInvestiture;
    public UILabel labelGeneralName;
    public UILabel labelGeneralLv;
    public UISprite spriteNextIcon;
    public com.think.messages.InvestitureResponse IResponse { get; set; }
    public bool isCurrent = false;

    private TweenAlpha tweenAlpha;
    private string tempGeneralIcon;
	// Use this for initialization
    void Awake()
    {
        tweenAlpha = GetComponent<TweenAlpha>();
    }

    /// <summary>
    /// Tries the next-rank icon first. Only if that fails does it fall back to the general's own
    /// icon, after releasing the previous fallback. The next-rank icon is released later in
    /// OnDestroy through IResponse.
    /// </summary>
    public void SetGeneralInfo(com.think.messages.GeneralResponse response,com.think.messages.InvestitureResponse iResponse)
    {
        labelGeneralName.text = response.Name;
        labelGeneralLv.text = "Lv" + response.Level;
        labelInvestiture.text = iResponse.Next_name;
        if (!Utils.ChangeGeneralSpriteIcon(spriteNextIcon, Convert.ToString(iResponse.Next_icon)))
        {
            if (tempGeneralIcon != null)
            {
                Utils.DelGeneralSpriteIcon(tempGeneralIcon);
            }
            tempGeneralIcon = Convert.ToString(response.Icon);
            Utils.ChangeGeneralSpriteIcon(spriteNextIcon, tempGeneralIcon);
        }
        IResponse = iResponse;
        
        // Reset before Play so that the fade restarts from the beginning on every call.
        tweenAlpha.Reset();
        tweenAlpha.Play(true);
    }

    public void setCurrentGeneralInfomation(com.think.messages.GeneralResponse general)
    {
        labelGeneralName.text = general.Name;
        labelGeneralLv.text = "Lv" + general.Level;
        labelInvestiture.text = Convert.ToString(GeneralManager.instance.GetGeneralAttributeByAttributeId(general, GeneralAttributeType.investitureName));

        if (tempGeneralIcon != null)
        {
            Utils.DelGeneralSpriteIcon(tempGeneralIcon);
        }
        tempGeneralIcon = Convert.ToString(general.Icon);
        Utils.ChangeGeneralSpriteIcon(spriteNextIcon,tempGeneralIcon);

        tweenAlpha.Reset();
        tweenAlpha.Play(true);
    }

    /// <summary>
    /// Releases both the next-rank icon of the last response and any fallback icon.
    /// </summary>
    void OnDestroy()
    {
        if (IResponse != null)
        {
            Utils.DelGeneralSpriteIcon(Convert.ToString(IResponse.Next_icon));
        }
        if (tempGeneralIcon != null)
        {
            Utils.DelGeneralSpriteIcon(tempGeneralIcon);
        }
    }
}
