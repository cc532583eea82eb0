/*
 * One row in the recruit list. Assigning Response fills the name and its trait colour, the icon,
 * an optional star prefab and the specialty sprite. IsCanRecruit drives the recruit button state,
 * and IsHasRecruit shows or hides the already-owned marker. The recruit click sends a recruit
 * request with the row's General_id, and the attribute click opens the attribute scene with the
 * same response. On destroy, the cached icon sprite for this general and one fixed icon name are
 * released.
 */
using System;
using UnityEngine;
using com.think.data.prefab;
using com.think.messages;

public class RecruitItemViewScript : MonoBehaviour
{
    public RecruitViewScript viewer { get; set; }

    public UISprite spriteIcon;

    public UILabel labelName;

    public UILabel labelLevel;

    public UIButtonEventScript ubeRecruit;

    public Transform transGeneralStar;

    public UISprite spriteHasRecruit;

    //武将属性图标
    public UISprite spriteGeneralFightType;

    private bool mIsCanRecruit = false;

    //初始化时就赋值
    public bool IsCanRecruit
    {
        set {
            // The assignment expression stores the value and passes that same value to setState,
            // so the field and the button state are set together.
            ubeRecruit.setState(mIsCanRecruit = value);
        }
    }

	private void Awake ()
	{
	    // Both elements start hidden. Init hides the level label again on every assignment, and
	    // only IsHasRecruit shows the owned marker.
	    Utils.SetActive(labelLevel.gameObject, false);
        Utils.SetActive(spriteHasRecruit.gameObject,false);
	}

    private GeneralResponse response;

    public GeneralResponse Response
    {
        get{ return response; }
        set{
            response = value;
            Init();
        }
    }

    private void Init()
    {
        labelName.text = response.Name;
        labelName.color = Color_.GetTraitColor(response.General_type);

        Utils.SetActive(labelLevel.gameObject, false);
        Utils.ChangeGeneralSpriteIcon(spriteIcon, Convert.ToString(response.Icon));

        // Only generals with Star_lvl above zero get a star prefab, which is instantiated under
        // transGeneralStar. The star count is set only if the instance carries a GeneralStar
        // component.
        if (response.Star_lvl > 0)
        {
            GameObject go = Utils.getInst(transGeneralStar.gameObject, PrefabComponentManager.instance.GetPrefabComponent(8106));
            GeneralStar starComponet = go.GetComponent<GeneralStar>();
            if (starComponet != null)
            {
                starComponet.Star = response.Star_lvl;
            }
        }

        // The sprite name is a fixed offset plus Specialty_type; for example, Specialty_type 2
        // gives the sprite name "10217".
        spriteGeneralFightType.spriteName = Convert.ToString(10215 + response.Specialty_type);
    }

    //该将领玩家有没有
    public bool IsHasRecruit
    {
        set
        {
            if (spriteHasRecruit != null)
            {
                Utils.SetActive(spriteHasRecruit.gameObject, value);
            }
        }
    }

    //如果该对象销毁了，需要将武将的picture对象从缓存工具类中移除
    private void OnDestroy()
    {
        // The guard is needed because Response may never have been assigned before the row is
        // destroyed.
        if(response != null)
            Utils.DelGeneralSpriteIcon(string.Empty + response.Icon);

        Utils.DelGeneralSpriteIcon("11602");
    }

    /// <summary>
    /// 点击招募按钮行为
    /// </summary>
    private void OnRecruit()
    {
        // Only General_id comes from this row; the other request arguments are constants.
        RequestFactory.SendPlayerRecruitGeneralRequest(6, this.Response.General_id, 0, 255);
    }

    //武将属性面板
    private void OnGeneralAttribute()
    {
        GeneralAttributeViewScript script =SceneManager.Instance.loadScene<GeneralAttributeViewScript>(60039);
        
        // Unity's bool conversion is false for a null or destroyed component, so in that case the
        // response is not passed on.
        if (script)
        {
            script.Response = this.response;
        }
    }
}
