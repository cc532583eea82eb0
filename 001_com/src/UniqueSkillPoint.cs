/*
 * Displays one node of a unique-skill page whose look follows the response's LightType: 0 dim, 1
 * and 3 with an arrow, 3 also checked, 2 lit with icon and shadow. Assigning Response resets the
 * cached Description and runs Init, which shows the final state at once on the first assignment
 * but animates later changes before setInfomation fills labels and toggles parts. Clicks act on
 * LightType through OnSelection, while press and release compare the page's panel position to turn
 * pages via the page's viewer.
 */
using UnityEngine;
using System.Text;
using System;
using com.think.data;
using com.think.data.prefab;
using com.think.messages;

public class UniqueSkillPoint : MonoBehaviour
{
    public UniqueSkillPage Page { get; set; }
    public GameObject checkParent;
    public GameObject arrowParent;
    public GameObject info1Parent;
    public GameObject info2Parent;
    public GameObject iconParent;
    public GameObject shadowParent;
    public UILabel labelInfo1;
    public UILabel labelInfo2;
    public UILabel labelNeed;
    public UISprite spriteInfo;
    public UISprite spriteBackground;
    public UISprite spriteSketchIcon;

    private Vector3 cachedScale;
    private GameObject particleRoot;
    public bool isLast;

    public bool isActived
    {
        get { return actived; }
        set { actived = value; }
    }
    private bool isSelection;
    private bool actived;

    public string Description
    {
        get
        {
            // Built once per response and cached until Response is set again. Each attribute
            // becomes "+", its value and the property's name, so a value of 20 gives "+20"
            // followed by that name; without attributes the strategy name is used, and with
            // neither the result stays null.
            if (description == null)
            {
                if (response.__isset.attributeMap)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (byte key in response.AttributeMap.Keys)
                    {
                        sb.Append("+");
                        sb.Append(response.AttributeMap[key]);
                        sb.Append(GameCache.PropertiesNameMapping[key]);
                    }

                    description = sb.ToString();
                }
                else if (response.__isset.strategyName)
                {
                    description = response.StrategyName;
                }
            }

            return description;
        }
    }
    private string description;
    private UniqueSkillResponse response;
    public UniqueSkillResponse Response
    {
        get { return response; }
        set
        {
            response = value;
            description = null;
            this.Init();

            // Cleared after Init, so only the first assignment takes the isInst branch and later
            // ones animate.
            this.isInst = false;
        }
    }

    private bool isInst = true;

    void Awake()
    {
        Hide();
    }

    void Hide()
    {

        Utils.SetActive(checkParent, false);
        Utils.SetActive(arrowParent, false);
        Utils.SetActive(info1Parent, false);
        Utils.SetActive(info2Parent, false);
        Utils.SetActive(iconParent, false);

        // A last node keeps a fully opaque background while the others sit at 0.39.
        spriteBackground.alpha = this.isLast ? 1.0f : 0.39f;

        if (shadowParent != null)
        {
            Utils.SetActive(shadowParent, false);
        }
    }

    void Init()
    {
        if (response.LightType == 0)
        {
            spriteBackground.alpha = 0.39f;
            this.setInfomation();
        }
        else if (isInst)
        {
            spriteBackground.alpha = 1f;
            this.setInfomation();
        }
        else
        {
            // 背景不可见
            float curAlpha = this.spriteBackground.alpha;
            // A background below full opacity means the node is newly lit: it fades to 1 in 0.4 s
            // while growing from 75% to its size in 0.5 s, and the scale tween calls setInfomation
            // by name when it ends.
            if (curAlpha != 1.0f)
            {
                // 1.透明度变化
                TweenAlpha alpha = this.spriteBackground.gameObject.AddComponent<TweenAlpha>();
                alpha.from = curAlpha;
                alpha.to = 1.0f;
                alpha.duration = 0.4f;

                // 回弹
                this.cachedScale = spriteBackground.transform.localScale;
                TweenScale ts = this.spriteBackground.gameObject.AddComponent<TweenScale>();
                ts.from = cachedScale * 0.75f;
                ts.to = cachedScale;
                ts.method = UITweener.Method.EaseOut;
                ts.duration = 0.5f;

                ts.eventReceiver = this.gameObject;
                ts.callWhenFinished = "setInfomation";
            }
            else
            {
                // An already opaque node that is type 2 shows a particle effect for two seconds
                // instead.
                if (response.LightType == 2)
                {
                    this.createParticle();
                    Invoke("destroyParticle", 2.0f);
                }

                this.setInfomation();
            }
        }
    }

    void createParticle()
    {
        int id = 90003;
        if (!isLast)
        {
            id = 90004;
        }

        PrefabComponentManager.ComponentConfigItem config = PrefabComponentManager.instance.GetPrefabComponentConfig(id);
        this.particleRoot = Utils.getInst(this.gameObject, Resources.Load(config.Path));
    }

    void destroyParticle()
    {
        if (this.particleRoot != null)
        {
            Destroy(particleRoot);
        }

        // Only the last node, once active, reports to its page.
        if (isLast && actived)
        {
            Page.checkActive();
        }
    }

    void setInfomation()
    {
        // Removes the tweens Init added, so a later transition adds fresh ones and no finished
        // tween stays on the background.
        TweenAlpha workAlpha = this.spriteBackground.gameObject.GetComponent<TweenAlpha>();
        if (workAlpha)
        {
            DestroyImmediate(workAlpha);
        }

        TweenScale workScale = this.spriteBackground.gameObject.GetComponent<TweenScale>();
        if (workScale)
        {
            DestroyImmediate(workScale);
        }

        labelInfo2.text = this.Description;
        labelInfo1.text = this.Description;
        labelInfo1.transform.localScale = new Vector3(40, 40, 1.0f);

        if (labelNeed != null)
        {
            // The cost line shows for every type except 2, and is hidden and emptied for type 2.
            if (response.LightType != 2)
            {
                Utils.SetActive(labelNeed.gameObject, true);
                labelNeed.text = "需要龙魂" + response.Consume_adam_war;
            }
            else
            {
                Utils.SetActive(labelNeed.gameObject, false); 
                labelNeed.text = string.Empty;
            }
        }

        if (response.__isset.strategyName)
        {
            spriteInfo.spriteName = Convert.ToString(response.StrategyIcon);
            spriteSketchIcon.spriteName = Convert.ToString(response.StrategyIcon);
        }
        else
        {
            Utils.SetActive(spriteInfo.gameObject, false);
            Utils.SetActive(spriteSketchIcon.gameObject, false);
        }

        Utils.SetActive(this.iconParent, response.LightType == 2);
        Utils.SetActive(arrowParent, response.LightType == 1 || response.LightType == 3);
        Utils.SetActive(checkParent, response.LightType == 3);
        if (shadowParent != null)
        {
            Utils.SetActive(shadowParent, response.LightType == 2);
        }

        // isActived is true only for type 2, which destroyParticle checks before calling
        // checkActive.
        this.isActived = response.LightType == 2;
        activeSketch();
    }

    void activeSketch()
    {
        // The sketch text shows for the last node or for types 1 and 3; the bubble is always
        // hidden here.
        Utils.SetActive(info1Parent, isLast || response.LightType == 1 || response.LightType == 3);
        Utils.SetActive(info2Parent, false);
    }

    void activeBubble()
    {
        Utils.SetActive(info1Parent, false);

        // 气泡离开灯泡
        Vector3 curPos = info2Parent.transform.localPosition;
        // Sets the bubble to z -1, then shows it for one second before activeSketch restores the
        // sketch.
        curPos.z = -1;
        info2Parent.transform.localPosition = curPos;

        Utils.SetActive(info2Parent, true);

        Invoke("activeSketch", 1.0f);
    }

    void OnSelection()
    {
        // The flag is set even with no response, so the next release still skips the page-turn
        // check.
        this.isSelection = true;
        if (response == null)
        {
            return;
        }

        if (response.LightType == 2)
        {
            // A lit last node ignores clicks while other lit nodes show the bubble; type 1 adds a
            // tip and has the viewer show tips, type 3 sends a request with the skill group id,
            // and type 0 does nothing.
            if (!isLast)
            {
                activeBubble();
            }
        }
        else if (response.LightType == 1)
        {
            SceneManager.Instance.AddTips("龙魂不足");
            Page.Viewer.OnViewTips();
        }
        else if (response.LightType == 3)
        {
            RequestFactory.SendUniqueSkillRequest(1, response.Skill_group_id);
        }

    }



    float cachedPanelX;
    void OnPress(bool isPress)
    {
        // Without a page and viewer, presses do nothing. On release a pending selection blocks the
        // drag check and is cleared, so each click suppresses one page turn; otherwise a panel
        // moved left requests the next page and one moved right the previous.
        if (Page != null && Page.Viewer != null)
        {
            if (isPress)
            {
                this.cachedPanelX = this.Page.Viewer.panel.transform.localPosition.x;
            }
            else if (!isPress)
            {
                if (!this.isSelection)
                {
                    float newX = this.Page.Viewer.panel.transform.localPosition.x;
                    if (cachedPanelX > newX)
                    {
                        Page.Viewer.endDrag(Page.PageIndex, true);
                    }
                    else if (cachedPanelX < newX)
                    {
                        Page.Viewer.endDrag(Page.PageIndex, false);
                    }
                }
                this.isSelection = false;
            }
        }
    }
}
