/*
 * One row of the knowledge list. Response fills its name, level, icon and notify id, OnInfomation
 * opens the detail view, and OnUpgrade plays a rising label effect and sends an upgrade request
 * for this entry.
 */
using UnityEngine;
using System;

using com.think.messages;
using com.think.data.cache.player;
using com.think.io;
public class KnowledgeItemScript : MonoBehaviour
{
    public UILabel lableName;
    public UILabel labelLevel;
    public UISprite spriteIcon;
    public FunctionNotify notify;
    public UILabel labelLevelUp;
    public UISprite spriteUpgradeBackground;
    KnowledgeResponse response;

    /// <summary>
    /// Only false has an effect, turning the upgrade background white; true leaves the colour as it
    /// is.
    /// </summary>
    public bool IsCanUpgrade
    {
        set
        {
            if (!value && spriteUpgradeBackground != null)
            {
                spriteUpgradeBackground.color = Color_.GetColor(255, 255, 255);
            }
        }
    }
    public KnowledgeResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            Init();
        }
    }
    void Init()
    {
        lableName.text = response.Name;
        labelLevel.text = Convert.ToString(response.Lvl);
        spriteIcon.spriteName = Convert.ToString(response.Icon);
        // The notify id is 81000000 plus the entry id; for example, id 5 gives 81000005.
        notify.FunctionId = 81000000 + response.Id;
    }
    void OnInfomation()
    {
        KnowledgeInfoViewScript script = SceneManager.Instance.loadScene<KnowledgeInfoViewScript>(60011);
        if (script != null)
        {
            script.Response = response;
        }
    }
    void OnUpgrade()
    {
        addLevelUpEffect();
        RequestWrapper request;
        RequestFactory.GetPlayerKnowledgeUpgradeRequest(out request, response.Id);
        QueueCache.instance.sendRequest(request);
    }

    /// <summary>
    /// Each call clones labelLevelUp beside the original, scales it up and tweens it 20 units
    /// upward over 0.3 seconds; EndPositionAnimation then destroys the clone. Repeated clicks
    /// therefore make separate effects.
    /// </summary>
    void addLevelUpEffect()
    {      
        GameObject effect = Instantiate(labelLevelUp.gameObject) as GameObject;

        effect.transform.parent = labelLevelUp.transform.parent;

        effect.transform.localScale = new Vector3(21f, 21f, 1f);
        Utils.SetActive(effect, true);

        var position = effect.AddComponent<TweenPosition>();
        position.from = new Vector3(0, 0, -0.5f);
        position.to = new Vector3(0, 20f, -0.5f);
        position.duration = 0.3f;
        position.eventReceiver = this.gameObject;
        position.callWhenFinished = "EndPositionAnimation";
    }
    /// <summary>
    /// Receives the finished tween, hides its clone and destroys it.
    /// </summary>
    void EndPositionAnimation(UITweener tweener)
    {
        if (tweener != null)
        {
            Utils.SetActive(tweener.gameObject, false);
            Destroy(tweener.gameObject);
        }
    }
}
