/*
 * Reward popup. Assigning Response, or AwardLis (which shows only its first entry), creates one
 * RewardItem per resource in the grid and shifts the grid for short lists. On start it shows
 * either the player's portrait, mirrored, or the current adviser image, chosen by
 * GameCache.currentAdviserImageId. The confirm handler sends the claim request built from the
 * stored response, and EndViewTips closes the view and sends EndBox to EventReceiver.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using com.think.data.cache.player;
using com.think.messages;

public class RewardViewer : SceneViewer
{
    public GameObject EventReceiver { get; set; }

    public UIGrid grid;

    public GameObject objPrfabs;

    public UITexture textureLook;

    #region model

    private AwardBoxRensponse response;
    public AwardBoxRensponse Response
    {
        set
        {
            response = value;
            // The count is taken before the loop so it can decide the grid offset after layout.
            int count =response.ResourceList.ListResponse.Count;
            foreach (ResourceResponse item in response.ResourceList.ListResponse)
            {
                GameObject go = Utils.getInst(grid.gameObject, objPrfabs);
                if (go != null)
                {
                    go.GetComponent<RewardItem>().Response = item;
                }
            }

            grid.Reposition();
            //奖励物品项
            if (count < 4)
            {
                Vector3 v = grid.transform.localPosition;
                v.y -= 75;

                if (count > 0 && count < 3)
                {
                    v.x += 150 / count;
                }
                grid.transform.localPosition = v;
            }
        }

    }

    #endregion

    protected override void _OnStart()
    {
        base._OnStart();

        // An adviser id of 0 selects the player portrait; any other id loads the texture "guide/"
        // plus that id.
        if (GameCache.currentAdviserImageId == 0)
        {
            Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
            string image = Convert.ToString(PlayerManager.instance.Icon);
            Texture2D tex = Utils.LoadTextureAsResource("Login/Player-" + image) as Texture2D;
            material.mainTexture = tex;
            //显示玩家形象图
            textureLook.material = material;

            Transform tform = textureLook.transform;

            tform.localScale = new Vector3(279, 586, 1);

            Vector3 angles = tform.localEulerAngles;
            // A y rotation of 180 mirrors the portrait horizontally. The adviser image in the
            // other branch is not mirrored.
            angles.y = 180;
            tform.localEulerAngles = angles;

            textureLook.pivot = UIWidget.Pivot.Bottom;
        }
        else
        {
            Material material = new Material(Shader.Find("Unlit/Transparent Colored"));
            Texture2D tex = Utils.LoadTextureAsResource("guide/" + GameCache.currentAdviserImageId) as Texture2D;
            material.mainTexture = tex;
            //显示军师形象图
            textureLook.material = material;

            Transform tform = textureLook.transform;

            tform.localScale = new Vector3(316, 450, 1);

            textureLook.pivot = UIWidget.Pivot.Bottom;
        }
    }

    #region 领取奖励

    /// <summary>
    /// 点击确认按钮会到服务器领取奖励
    /// </summary>
    private void OnGetReward()
    {
        if (response != null)
        {
            RequestFactory.SendDungeonRequest(6, response.DungeonId, 0, response.DungeonMapID, false, response.Award_id, true);
        }
    }
    #endregion

    List<AwardBoxRensponse> awardLis;

    public List<AwardBoxRensponse> AwardLis
    {
        set
        {
            awardLis = value;

            // Only the first award is displayed, and an empty list throws
            // ArgumentOutOfRangeException.
            Response = awardLis[0];
        }
    }

    protected override void EndViewTips()
    {
        this.OnBack();
        // DontRequireReceiver means no error is raised when EndBox has no handler, but
        // EventReceiver itself must have been set.
        this.EventReceiver.SendMessage("EndBox", SendMessageOptions.DontRequireReceiver);

    }
}
