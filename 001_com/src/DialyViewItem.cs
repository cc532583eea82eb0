/*
 * One row of the daily task list. Setting Response fills the name, progress, activity reward,
 * completed mark and icon. When the task's cooldown type has an entry, it shows the remaining time
 * and registers with CDTimeManager. UpdateItem then refreshes the time and colour on matching
 * updates. OnDestroy unregisters and frees the material created for the icon.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.io;
using com.think.data.cache;
using System.Collections.Generic;
using com.think.data.cache.cd;

public class DialyViewItem : MonoBehaviour , IUpdater, ICDUpdater
{
    public UITexture texture;
    public UILabel labelName;
    public UILabel labelTime;
    public UILabel labelNumber;
    public UILabel labelVitality;
    public UISprite spriteComplete;
    public SceneViewer ParentView { get; set; }

    ActiveMsgResponse response;
    public ActiveMsgResponse Response
    {
        set
        {
            response = value;
            labelName.text = response.Active_name;
            labelNumber.text = response.ProgressDesc;
            labelVitality.text = "活跃度+" + response.ActiveDegree;

            Utils.SetActive(spriteComplete.gameObject, response.State == 1);
            // A new material is made on every assignment; OnDestroy destroys the current one,
            // guarded by response having been set.
            Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));

            Texture2D tex = Utils.LoadTextureAsResource("Ui/" + response.Icon) as Texture2D;
            mat.mainTexture = tex;

            texture.material = mat;

            CDTimeResponse time = CDTimeManager.instance.GetCDTimeResponseByType(response.CdType);
            if (time != null)
            {
                CDTimeManager.instance.regist(this);

                labelTime.text = Utils.GetDurationTimeString(time.CdTime);
                labelTime.color = Color_.GetCdColor(time.Color);
            }
        }
    }
    void OnDestroy()
    {
        CDTimeManager.instance.unregist(this);
        if (response != null) Destroy(texture.material);
    }
    void OnActive()
    {
        // Closes the parent screen before starting the task guide for this row's target.
        ParentView.OnBack();
        SceneManager.Instance.GetTaskGuide(response.QuestTarget);
    }


    /// <summary>
    /// Only DIALY_INFO updates whose cooldown type matches this row's CdType change the time label.
    /// </summary>
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (item.GetUpdateItemType() == UpdateItemType.DIALY_INFO)
        {
            CDTimeResponse time = (item as CDTimeItem).Response;
            if (response != null
                && time.Type == response.CdType)
            {
                labelTime.text = Utils.GetDurationTimeString(time.CdTime);
                labelTime.color = Color_.GetCdColor(time.Color);
            }
        }
    }

    public void UpdateItemList(List<IUpdateItem> items)
    {
        
    }
}
