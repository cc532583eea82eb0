/*
 * Drives the detail panel for one general stage: assigning ModeResponse fills the name,
 * description and portrait. fightSchedule either jumps the progress slider or, before HasInit is
 * set, animates it in maxCount steps and then reveals the general with a scale-in tween.
 * GeneralLock(false) hides and shrinks the general so a later GeneralLock(true) can grow it back,
 * with isGeneralLock gating that pair. OnFight checks the player's troop and token counts before
 * sending a dungeon request for this general.
 */
using UnityEngine;
using com.think.data.cache.player;
using System;
using com.think.messages;
using com.think.manager.guide;
using com.think.manager;
using com.think.io;
using com.think.scene.dungeonMap;

public class PointGeneralListScript : MonoBehaviour
{
    public UILabel labelGeneralName;
    public UILabel labelGeneralInfo;
    public UITexture textureDungeonIcon;

    public UISlider sliderFightSchedule;
    public GameObject objFightSchedule;
    public GameObject objReward;
    public GameObject objGeneral;
    public UIButtonEventScript buttonFight;
    public UIButtonEventScript buttonSaoDang;
    public UILabel labelSaoDangNum;
    public UISprite spritePlayerIcon;

    private bool isGeneralLock;
    private float sliderStep;
    private int count;

    public bool HasInit { get; set; }
    private int fightNum = 20;
    /// <summary>
    /// With HasInit set, the slider and marker jump to the value. Otherwise the remaining distance
    /// is split over maxCount ticks, e.g. from 0 to 0.5 with 50 ticks each step is 0.01, and
    /// UpdateGeneralData runs every 0.01 s. The marker's x is the slider value times 1150.
    /// </summary>
    public float fightSchedule
    {
        set
        {
            if (HasInit)
            {
                this.sliderFightSchedule.sliderValue = value;
                this.objFightSchedule.transform.localPosition = new Vector3(value * 1150, 0, 0);
            }
            else
            {
                sliderStep = (value - this.sliderFightSchedule.sliderValue) / maxCount;
                InvokeRepeating("UpdateGeneralData", 0, 0.01f);
            }
        }
    }
    /// <summary>
    /// Event 1 lowers the count but never below zero, event 2 raises it without limit, and any
    /// other event only rewrites the label.
    /// </summary>
    private void UpdateFightNum(int keyEvent)
    {
        if (keyEvent == 1 && fightNum > 0)
        {
            fightNum--;
        }
        else if (keyEvent == 2)
        {
            fightNum++;
        }
        this.labelSaoDangNum.text = Convert.ToString(fightNum);
    }
    private void UpdateGeneralData()
    {
        sliderFightSchedule.sliderValue += sliderStep;
        this.objFightSchedule.transform.localPosition = new Vector3(this.sliderFightSchedule.sliderValue * 1150, 0, 0);
        // count is compared before it is incremented; at the end it resets so the next animation
        // starts from zero, and the general is revealed.
        if (count++ >= maxCount)
        {
            count = 0;
            CancelInvoke("UpdateGeneralData");
            this.GeneralLock(true);
        }
    }
    /// <summary>
    /// Unlock does nothing unless a lock came first; the flag stays set until the tween's finish
    /// callback clears it.
    /// </summary>
    public void GeneralLock(bool isLock)
    {
        if (!isLock)
        {
            isGeneralLock = true;
            objGeneral.transform.localScale = new Vector3(0.1f, 0.1f, 1);
            Utils.SetActive(this.objGeneral, false);
        }
        else
        {
            if (isGeneralLock)
            {
                Utils.SetActive(this.objGeneral, true);
                var ts = objGeneral.AddComponent<TweenScale>();
                ts.from = new Vector3(0.1f, 0.1f, 1);
                ts.to = new Vector3(1, 1, 1);
                ts.duration = 0.3f;
                ts.eventReceiver = this.gameObject;
                ts.callWhenFinished = "EndGeneralUnLock";
                ts.Play(true);
            }
        }
    }
    public void CloseGeneralDetail()
    {
        Utils.SetActive(objGeneral.gameObject, false);
        Utils.SetActive(objReward, true);
        sliderFightSchedule.sliderValue = 0;
    }
    /// <summary>
    /// Removes the tween GeneralLock added, so each unlock adds a fresh one instead of leaving old
    /// ones on the object.
    /// </summary>
    private void EndGeneralUnLock(TweenScale ts)
    {
        DestroyImmediate(ts);
        isGeneralLock = false;
    }
    public bool IsHasDungeonBox { set { Utils.SetActive(objReward, value); } }
    private int maxCount = 50;
    private DungeonGeneralModelResponse modeResponse;
    public DungeonGeneralModelResponse ModeResponse
    {
        set {
            modeResponse = value;
            Init(); 
        }
    }

    private void Init()
    {
        Utils.SetActive(objGeneral, true);
        // The name field holds the name and an optional description separated by a comma, e.g.
        // "A,B" shows A and B; without a comma the description label keeps its earlier text.
        string[] mInfo = modeResponse.GeneralName.Trim().Split(','); 
        this.labelGeneralName.text = mInfo[0];
        if (mInfo.Length > 1)
        {
        this.labelGeneralInfo.text = mInfo[1];
        }
        // A new material is built on each assignment, with the portrait loaded from the Look
        // resource folder by image id.
        Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
        m.mainTexture = Utils.LoadTextureAsResource("Look/" + modeResponse.ImageID);
        this.textureDungeonIcon.material = m;
        this.spritePlayerIcon.spriteName = Convert.ToString(PlayerManager.instance.Icon);
    }

    private void OnFight(int keyEvent)
    {
        // Stops with an on-screen tip when troops are zero; a zero token count also triggers a
        // guide hint before its tip.
        if (Convert.ToInt32(PlayerManager.instance.GetProperty(Property.forces)) == 0)
        {
            SceneManager.Instance.AddTips("兵力不足，无法进入战斗");
            return;
        }
        int token = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token));
		if (token == 0)
		{
			GuideManager.instance.setFunctionState(60022201, NewDragTip.NewDragTipType.ClearNewFunctionTip, 1.5f, true);
            SceneManager.Instance.AddTips("军令不足，无法进入战斗");
            return;
		}

        // Sends dungeon type 2 with the cached dungeon and map ids; key event 2 sets the checked
        // flag.
        SendDungeon(2, GameCache.CurrentDungeonId, modeResponse.General_id, GameCache.dungeonMapID, keyEvent == 2);
    }

    private void SendDungeon(byte dungeonType,int dungeonId,int generalId, int dungeonMapID, bool ischecked)
    {
        RequestFactory.SendDungeonRequest(dungeonType, dungeonId, generalId, dungeonMapID, ischecked, 0, true);
    }
}
