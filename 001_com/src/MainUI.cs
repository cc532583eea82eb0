/*
 * MainUI drives the main HUD panel. On enable it subscribes to the task, activity,
 * player-property, chat, CD-time and per-second managers, and on disable it unsubscribes. Their
 * callbacks write values into NGUI labels, sliders, sprites and FunctionNotify highlights.
 * InitSceneId fills the function button arrays from FunctionManager groups, and resetAwardButton
 * then takes over one slot for the award popup. Chat lines are shown one at a time through a queue
 * that is advanced by Invoke timers and tween-finished callbacks, while ShowChatBg grows or
 * shrinks the chat background whenever the label text changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.data.function;
using com.think.data.cache.player;
using com.think.data.cache.task;
using com.think.messages;
using com.think.io;
using com.think.manager.chat;
using com.think.data.prefab;
using com.think.data.cache;
using com.think.data.cache.cd;
using com.think.manager.dialog;
using com.think.manager.guide;
using com.think.manager.activite_Server;

public partial class MainUI : ComponentViewer, IUpdater, IActiviteUpdater, IChatUpdater, PlayerPropertyUpdater, ITaskUpdater, ILastFunctionUpdater, ISecondUpdate
{
    /// <summary>
    /// Awake assigns this only while it is null, so the first MainUI to wake keeps it; award, by
    /// contrast, is overwritten by every Awake.
    /// </summary>
    public static MainUI instance = null;

    public UILabel labelTaskState;
    public UILabel labelTaskName;
    public UISprite spriteTaskIcon;
    public FunctionNotify taskNotify;
    public iTweenGroup itgTask;
    /// <summary>
    /// Holds the last notify passed to updateTask. OnTask reads it and does nothing while it is
    /// still null.
    /// </summary>
    QuestNotifyResponse taskResponse;

    public UILabel labelPlayerName;
    public UILabel labelPlayerLevel;
    public UILabel labelVipLevel;
    public UILabel labelPlayerFightPower;
    public UILabel labelPlayerState;
    public UILabel labelMoney;
    public UILabel labelGold;
    /// <summary>
    /// Three slots for the game_year, population and area values, at indices 0, 1 and 2 in that
    /// order.
    /// </summary>
    private string[] playerStates = new string[3];
    public UISprite spritePlayerIcon;
    public UISlider sliderExp;
    public GameObject NeedHideButton;
    //任务控件的父窗口
    public GameObject TaskGameObject;
    public GameObject CollectButton;
    public GameObject ShaDiButton;
    public GameObject Information;
    public ShiliInformation m_Information;
    public GameObject Topbaner;

    /// <summary>
    /// exp and expMax both start at 0. Each updates the bar only when the other is non-zero, so
    /// whichever arrives second draws it first.
    /// </summary>
    double exp;
    double expMax;
    /// <summary>
    /// OnUpdate counters: lastUpdateDateTime counts calls up to updateDateTime, and lastUpdateIndex
    /// cycles through 0..3.
    /// </summary>
    int updateDateTime = 20;
    int lastUpdateDateTime = 0;
    int lastUpdateIndex = 0;

    /// <summary>
    /// Parsed back from labelJW whenever the player level changes.
    /// </summary>
    public int PlayerLv = 0;

    public GameObject parentPlayerDetail;
    public UILabel labelGZ;
    public UILabel labelJW;
    public UILabel labelJY;
    public TweenScale tweenScale;

    public UILabel labelChat;
    public UISprite spriteChatTip;
    public GameObject bgChat;

    /// <summary>
    /// Set by SetButton for the event 90005 button; stays null when no such button was bound.
    /// </summary>
    public FunctionNotify notifyCollection
    {
        get;
        set;
    }

    /// <summary>
    /// Set by SetButton for the event 61030 button. The quest callbacks check it for null before
    /// they highlight it.
    /// </summary>
    public FunctionNotify notifyWonderfulActivity
    {
        get;
        set;
    }

	// Use this for initialization
	protected override void InitSceneId () {
		
		// The base call runs before the menus are built; NewInitButton fills the button arrays and
		// the award slot.
		base.InitSceneId();
        NewInitButton();
        m_Information = Information.GetComponent<ShiliInformation>();
		
	}

    /// <summary>
    /// 将本脚本设置为单件模式
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

		// Unlike instance, award is replaced on every Awake, so it points at the most recently
		// woken MainUI.
		award = this;
        // Starts the background loop: ShowChatBg reschedules itself every 2 s for as long as the
        // label text keeps changing.
        ShowChatBg();
		
    }
	void OnDestroy () {
		
        // Unity runs OnDisable before OnDestroy, so ChatManager has already dropped this viewer
        // when the queue is released here.
        chatLists.Clear();
        chatLists = null;
		
	}

    void OnEnable()
    {
		
		
        // Each registration here is matched by an unregister in OnDisable. PlayerManager
        // subscriptions are per property, so only the properties listed reach
        // UpdatePlayerProperty.
        TaskManager.instance.regist(this);
        ActiviteManager.instance.regist(this, true);

        PlayerManager.instance.Regist(Property.money, this, true);
        PlayerManager.instance.Regist(Property.gold, this, true);
        PlayerManager.instance.Regist(Property.icon, this, true);
        PlayerManager.instance.Regist(Property.moneyReserved, this, true);
        PlayerManager.instance.Regist(Property.goldReserved, this, true);
        PlayerManager.instance.Regist(Property.vipLvl, this, true);
        PlayerManager.instance.Regist(Property.exp, this, true);
        PlayerManager.instance.Regist(Property.expReserved, this, true);
        PlayerManager.instance.Regist(Property.expNextLevel, this, true);
        PlayerManager.instance.Regist(Property.userName, this, true);
        PlayerManager.instance.Regist(Property.nationalityId, this, true);
        PlayerManager.instance.Regist(Property.playerLevel, this, true);
        PlayerManager.instance.Regist(Property.fight_capacity, this, true);

        SceneManager.Instance.SecondUpdater.Regist(this);
        CDTimeManager.instance.regist(this);

        ChatManager.instance.regist(this,true);

        // Every enable resets the task navigation index to the activity tab; OnTask later
        // overwrites it with the clicked quest's type.
        TaskManager.instance.navipaneIndex = TaskManager.TASK_Activity;
        // FunctionManager keeps a single LastFunctionUpdater slot, which OnDisable clears back to
        // null.
        FunctionManager.instance.LastFunctionUpdater = this;
    }


    void OnDisable()
    {

        // Unregisters from every manager so that callbacks stop reaching a disabled panel.
        TaskManager.instance.unregist(this);

        PlayerManager.instance.Unregist(Property.userName, this);
        PlayerManager.instance.Unregist(Property.icon, this);
        PlayerManager.instance.Unregist(Property.playerLevel, this);

        PlayerManager.instance.Unregist(Property.officer_name, this);
        PlayerManager.instance.Unregist(Property.gold, this);
        PlayerManager.instance.Unregist(Property.money, this);
        PlayerManager.instance.Unregist(Property.vipLvl, this);
        PlayerManager.instance.Unregist(Property.exp, this);
        PlayerManager.instance.Unregist(Property.expNextLevel, this);
        PlayerManager.instance.Unregist(Property.fight_capacity, this);
        PlayerManager.instance.Unregist(Property.game_year, this);
        PlayerManager.instance.Unregist(Property.population, this);
        PlayerManager.instance.Unregist(Property.area, this);
        PlayerManager.instance.Unregist(Property.moneyReserved, this);
        PlayerManager.instance.Unregist(Property.goldReserved, this);
        PlayerManager.instance.Unregist(Property.expReserved, this);
        PlayerManager.instance.Unregist(Property.nationalityId, this);
        SceneManager.Instance.SecondUpdater.Unregist(this);
        ChatManager.instance.unregist(this);
        ActiviteManager.instance.unregist(this);
        CDTimeManager.instance.unregist(this);
        FunctionManager.instance.LastFunctionUpdater = null;
    }


    /*
     * 任务有三种状态的情况：
     * 任务等级状态改变
     * 任务列表新增
     * 任务列表删除
     */
    public void UpdateItem(IUpdateItem item, UpdateType type)
    {
        if (item != null)
        {
            // Only activity-type quests touch the wonderful-activity highlight. Add or update with
            // QuestState 2 switches it on; other states leave it as it is.
            if (item.GetUpdateItemType() == UpdateItemType.quest)
            {
                TaskItem ti = item as TaskItem;

                if (ti.Response.QuestType == TaskManager.TASK_Activity)
                {
                    if (notifyWonderfulActivity != null)
                    {
						
						Debug.LogError("这里执行了");
                        bool isRemoveLight = false;
                        if (type == UpdateType.update || type == UpdateType.add)
                        {
							
                            if (ti.Response.QuestState == 2)
                            {
                                notifyWonderfulActivity.SetState(3, 0f, true);
                            }
                        }
                        // On removal the whole activity list is rescanned. For example, if two
                        // quests are in state 2 and one is removed, the other still keeps the
                        // highlight; if none remain, it closes.
                        if (type == UpdateType.remove)
                        {
                            isRemoveLight = true;
                        }
                        if (isRemoveLight)
                        {
                            bool isFind = false;
                            List<IUpdateItem> list = TaskManager.instance.findTaskListByType(TaskManager.TASK_Activity);
                            if (list != null)
                            {
                                foreach (IUpdateItem item2 in list)
                                {
                                    TaskItem ti2 = item2 as TaskItem;

                                    if (ti2.Response.QuestState == 2)
                                    {
                                        isFind = true;
                                        break;
                                    }
                                }
                            }

                            if (isFind)
                            {
                                notifyWonderfulActivity.SetState(3, 0f, true);
                            }
                            else
                            {
                                notifyWonderfulActivity.CloseHightLight();
                            }
                        }

                    }
                }
            }
            else if (type == UpdateType.update && item.GetUpdateItemType() == UpdateItemType.questNotify)
            {
                TaskNotifyItem qni = item as TaskNotifyItem;
                updateTask(qni.NotifyResponse);
            }
            else if (item.GetUpdateItemType() == UpdateItemType.CD)
            {
                CDTimeResponse ctr = (item as CDTimeItem).Response;

                // When the CD record of type 255 reaches zero while the scene is
                // World_Scene_50110, a world collect request is sent with arguments 3 and 0.
                if (ctr.Type == 255 && sceneId == SceneData.World_Scene_50110 && ctr.CdTime == 0)
                {
                    RequestFactory.sendWorldCollectRequest(3, 0);
                }
            }
        }
    }

    /// <summary>
    /// Handles the initial list. The first activity quest found in state 2 switches the highlight
    /// on and ends the scan; this method never closes the highlight.
    /// </summary>
    public void UpdateItemList(List<IUpdateItem> items)
    {
        if (items != null)
        {
            foreach (IUpdateItem item in items)
            {
                if (item.GetUpdateItemType() == UpdateItemType.quest)
                {
                    TaskItem ti = item as TaskItem;

                    if (ti.Response.QuestType == TaskManager.TASK_Activity)
                    {
                        if (ti.Response.QuestState == 2)
                        {
                            // The UnityEngine.Object bool conversion also reads a destroyed
                            // FunctionNotify as false.
                            if (notifyWonderfulActivity)
                            {
                                notifyWonderfulActivity.SetState(3, 0f, true);
                            }

                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each case writes one incoming property into its widgets; properties without a case are
    /// ignored.
    /// </summary>
    public void UpdatePlayerProperty(Property p, object value)
    {
        switch (p)
        {
            case Property.userName:

                labelPlayerName.text = Convert.ToString(value);

                break;
            case Property.playerLevel:

                // The level goes to two labels, and PlayerLv is parsed back from labelJW, so a
                // value that is not an integer string makes int.Parse throw.
                labelPlayerLevel.text = Convert.ToString(value);
                labelJW.text = Convert.ToString(value);
                PlayerLv = int.Parse(labelJW.text);
                break;
            case Property.money:
                // Convert.ToInt32 throws OverflowException for money above int.MaxValue before
                // Utils.dataConversion formats it.
                labelMoney.text = Utils.dataConversion(Convert.ToInt32(value));
                break;
            case Property.gold:
                labelGold.text = Convert.ToString(value);
                break;
            case Property.vipLvl:
                labelVipLevel.text = Convert.ToString(value);
                break;

            case Property.exp:
                // Example: with exp 150 and expMax 600, the slider is set to 0.25 and the label
                // reads "150/600".
                exp = Convert.ToDouble(value);
                if (expMax != 0)
                {
                    sliderExp.sliderValue = (float)(exp / expMax);
                    labelJY.text = exp + "/" + expMax;
                }
                break;
            case Property.expNextLevel:
                // Stores the next-level threshold, then redraws with the exp already held, as in
                // the exp case.
                expMax = (float)Convert.ToDouble(value);
                if (exp != 0)
                {
                    sliderExp.sliderValue = (float)(exp / expMax);
                    labelJY.text = exp + "/" + expMax;
                }
                break;
            case Property.icon:
                spritePlayerIcon.spriteName = Convert.ToString(value);
                break;
            case Property.fight_capacity:
                labelPlayerFightPower.text = Convert.ToString(value);
                break;
            case Property.game_year:
                // game_year, population and area are each stored in their slot of playerStates,
                // and setPlayerState is called with that slot's index.
                playerStates[0] = Convert.ToString(value);
                setPlayerState(0);
                break;
            case Property.population:
                playerStates[1] = Convert.ToString(value);
                setPlayerState(1);
                break;
            case Property.area:
                playerStates[2] = Convert.ToString(value);
                setPlayerState(2);
                break;
            //player back notify, set gz
            case Property.officer_name:
                // officer_name is shown in labelGZ.
                labelGZ.text = Convert.ToString(value);
                break;
        }
    }

    public void OnUpdate()
    {
        // Post-increment compares the old count, so the body runs on every 21st call: old values
        // 0..19 fail and 20 passes, after which the count resets to 0. The index then advances 1,
        // 2, 3, 0, 1…
        if (lastUpdateDateTime++ >= updateDateTime)
        {
            lastUpdateDateTime = 0;
            lastUpdateIndex++;

            if (lastUpdateIndex > 3)
            {
                lastUpdateIndex = 0;
            }

            setPlayerState(lastUpdateIndex);
        }


        if (lastUpdateIndex == 3)
        {

        }
    }

    private void setPlayerState(int index)
    {
    }

    /// <summary>
    /// Caches the response for OnTask, then redraws the tracker from it. QuestState 2 counts as
    /// completed.
    /// </summary>
    private void updateTask(QuestNotifyResponse resp)
    {
        taskResponse = resp;
        labelTaskName.text = taskResponse.QuestName;

        if (taskResponse.QuestState == 2)
        {
            // The text reads "submit task" in green NGUI colour markup. The pulse tween below is
            // rebuilt each time.
            labelTaskState.text = "[22ff00]提交任务[-]";
            TweenScale ts = labelTaskState.gameObject.GetComponent<TweenScale>();
			if(ts != null)
			{
				// DestroyImmediate removes the old tween within this frame, so only one TweenScale
				// remains once the new one is added.
				GameObject.DestroyImmediate(ts);
			}
            ts = labelTaskState.gameObject.AddComponent<TweenScale>();
            // The label pulses in ping-pong between scale 26 and 28 over 0.4 s.
            ts.duration = 0.4f;
            ts.style = UITweener.Style.PingPong;
            ts.from = new Vector3(26f, 26f, 1f);
            ts.to = new Vector3(28f, 28f, 1f);
        }
        else
        {
            // The text reads "not completed" in orange markup. The pulse tween is removed so the
            // label stops scaling.
            labelTaskState.text = "[ff4200]未完成[-]";
            TweenScale ts = labelTaskState.gameObject.GetComponent<TweenScale>();
			if(ts != null)
			{
				GameObject.DestroyImmediate(ts);
			}
        }

        // The icon is visible only when QuestIcon is non-zero.
        if (taskResponse.QuestIcon != 0)
        {
            Utils.SetActive(spriteTaskIcon.gameObject, true);
        }
        else
        {
            Utils.SetActive(spriteTaskIcon.gameObject, false);
        }

        // The tracker highlight follows the same state-2 check as the label text.
        if (taskResponse.QuestState == 2)
        {
            taskNotify.SetState(3, 0f, true);
        }
        else
            taskNotify.CloseHightLight();
    }

    /// <summary>
    /// A completed quest is submitted at once and the guide is notified. Otherwise the quest's type
    /// is remembered as the tab for scene 60019, and that scene is loaded.
    /// </summary>
    private void OnTask()
    {
        if (taskResponse != null)
        {
            if (taskResponse.QuestState == 2)
            {
                RequestFactory.GetQuestRequest((byte)1, taskResponse.QuestType, taskResponse.QuestID);
                GuideManager.instance.setTask(taskResponse.QuestID, 3);
                itgTask.OnStart();
            }
            else
            {
                // Dictionary.Add throws on an existing key, so an existing entry is overwritten
                // instead.
                if (GameCache.SceneNavipaneIndexs.ContainsKey(60019))
                {
                    GameCache.SceneNavipaneIndexs[60019] = taskResponse.QuestType;
                }
                else
                {
                    GameCache.SceneNavipaneIndexs.Add(60019, taskResponse.QuestType);
                }

                // Both navigation indexes are set to the quest type before the scene loads.
                TaskManager.instance.navipaneIndex2 = TaskManager.instance.navipaneIndex = taskResponse.QuestType;

                SceneManager.Instance.loadScene(60019);
            }
        }
    }

    private void openDetail(GameObject o)
    {
        // The close callback is cleared first; otherwise a leftover EndCloseDetail would hide the
        // panel once the opening tween finished.
        tweenScale.callWhenFinished = null;
        // The panel is activated before the tween plays so that the scale-in is visible.
        Utils.SetActive(parentPlayerDetail, true);

        tweenScale.Play(true);
    }

    private void closeDetail(GameObject o)
    {
        // Playing in reverse scales the panel down, and EndCloseDetail deactivates it only after
        // the tween finishes.
        tweenScale.callWhenFinished = "EndCloseDetail";
        tweenScale.Play(false);
    }

    void EndCloseDetail()
    {
        Utils.SetActive(parentPlayerDetail, false);
    }


    //下面是聊天控件代码
    /// <summary>
    /// 非聊天(list)属性的聊天内容
    /// </summary>
    string mChatRecord = "record";

    /// <summary>
    /// 聊天记录
    /// </summary>
    List<string> chatLists = new List<string>(5); 
    /// <summary>
    /// 初始化聊天方法
    /// </summary>
    private void InitChat()
    {
        labelChat.text = string.Empty; ;
    }

    public byte getChatType()
    {
        return 127;
    }

    /// <summary>
    /// An empty label means nothing is showing, so the message is displayed at once; otherwise it
    /// waits in chatLists.
    /// </summary>
    public void UpdateChat(ChatResponse response)
    {
        if (string.IsNullOrEmpty(labelChat.text)){
            AddChat(response.Content);
        }
        else
        {
            chatLists.Add(response.Content);
        }
        // Chat types 6 and 7 raise the tip sprite once, unless scene viewer 60055 is open.
        // startChatTip blocks repeats until StopChatTip, which OnFunction runs for event 90101.
        if (response.ChatType == 6 || response.ChatType == 7)
        {
            if (SceneManager.Instance.getSceneViewer(60055) == null && !startChatTip)
            {
                startChatTip = true;

                if (spriteChatTip)
                {
                    Utils.SetActive(spriteChatTip.gameObject, true);
                }
            }
        }
    }

    private void StopChatTip()
    {
        Utils.SetActive(spriteChatTip.gameObject, false);
        startChatTip = false;
    }

    //添加时间用于处於等待状态的聊天队列
    private void AddChatByTime()
    {
        // The label is cleared first. If the queue is empty it stays empty, so the next UpdateChat
        // displays directly.
        labelChat.text = string.Empty;
        if (chatLists.Count > 0)
        {
            AddChat(chatLists[0]);
            chatLists.RemoveAt(0);
        }
        ShowChatBg();
    }
    
    /// <summary>
    /// 添加聊天的方法
    /// </summary>
    private void AddChat(string msg)
    {
        // ShowChatBg runs right after the text is set, so the background tween sees the new text.
        labelChat.text = msg;
        ShowChatBg();
        // Tall messages scroll before advancing. Example: with relativeSize.y 4, the label moves
        // from y 0 to 120 over 4.8 s after a 2 s delay, then EndChatPosition runs. Shorter
        // messages stay for 2.5 s.
        if (labelChat.relativeSize.y >= 3)
        {
            TweenPosition twChat = labelChat.gameObject.AddComponent<TweenPosition>();
            Vector3 from = Vector3.zero;
            from.z = -0.5f;
            twChat.from = from;
            Vector3 to = Vector3.zero;
            to.z = -0.5f;
            to.y = labelChat.relativeSize.y * 30;
            twChat.to = to;
            twChat.delay = 2f;
            twChat.duration = labelChat.relativeSize.y * 1.2f;
            // NGUI sends callWhenFinished to eventReceiver, so EndChatPosition must live on this
            // GameObject.
            twChat.eventReceiver = this.gameObject;
            twChat.callWhenFinished = "EndChatPosition";
        }
        else
        {
            Invoke("AddChatByTime", 2.5f);
        }
    }

    /// <summary>
    /// 添加聊天背框的动作
    /// </summary>
    void ShowChatBg()
    {
        // Drops the previous background tween before any new one is added.
        UnityEngine.GameObject.Destroy(bgChat.GetComponent<TweenScale>());
        //防止显示出现无效动态
        if (mChatRecord == labelChat.text)
        {
            return;
        }
        mChatRecord = labelChat.text;
        if (!string.IsNullOrEmpty(labelChat.text))
        {
            // Non-empty text grows the background from 0.01 to 650x80; empty text shrinks it back.
            // isChatLabel records what SetChatActivite will apply to the label when the tween
            // finishes.
            TweenScale sc2 = bgChat.AddComponent<TweenScale>();
            sc2.from = new Vector3(0.01f, 0.01f, 0.01f);
            sc2.to = new Vector3(650, 80, 1);
            isChatLabel = false;
            sc2.callWhenFinished = "SetChatActivite";
        }
        else
        {
            TweenScale sc1 = bgChat.AddComponent<TweenScale>();
            sc1.from = new Vector3(650, 80, 1);
            sc1.to = new Vector3(0.01f, 0.01f, 0.01f);
            isChatLabel = true;
            sc1.callWhenFinished = "SetChatActivite";
        }
        // Re-runs after 2 s so that later text changes are picked up even without a chat event.
        Invoke("ShowChatBg", 2f);
    }

    bool isChatLabel = false;
    void SetChatActivite()
    {
        // Called by the background tween's finish callback. It applies the isChatLabel value
        // chosen by the branch that built the tween.
        labelChat.gameObject.SetActive(isChatLabel);
    }
    /// <summary>
    /// 聊天翻屏方法
    /// </summary>

    void EndChatPosition()
    {
        // Ends a scroll: the text is cleared, the tween is removed immediately so the next AddChat
        // adds a fresh one, and the label goes back to the origin at z -0.5.
        labelChat.text = string.Empty;
        TweenPosition tw = labelChat.gameObject.GetComponent<TweenPosition>();
        if (tw != null)
        {
            GameObject.DestroyImmediate(tw);
        }

        Vector3 p = Vector3.zero;
        p.z = -0.5f;
        labelChat.transform.localPosition = p;

        // Advances the queue 0.2 s later.
        Invoke("AddChatByTime", 0.2f);
    }

    public void UpdateLastFunction(FunctionItem item)
    {
    }

    /// <summary>
    /// activity
    /// </summary>
    void InitButton()
    {
        // Groups 7, 1 and 2 fill the left, top and bottom arrays in order. Items beyond an array's
        // length are dropped.
        List<FunctionItem> fi1 = FunctionManager.instance.getFunctions(7);

        int count = 0;
        foreach (FunctionItem item in fi1)
        {
            if (count < leftButtons.Length)
            {
                SetButton(leftButtons[count++], item);
            }
        }
        count = 0;
        fi1.Clear();

        fi1 = FunctionManager.instance.getFunctions(1);
        foreach (FunctionItem item in fi1)
        {
            if (count < topButtons.Length)
            {
                SetButton(topButtons[count++], item);
            }
        }
        count = 0;
        fi1.Clear();

        fi1 = FunctionManager.instance.getFunctions(2);
        foreach (FunctionItem item in fi1)
        {
            if (count < bottomButtons.Length)
            {
                SetButton(bottomButtons[count++], item);
            }
        }
        count = 0;
        fi1.Clear();

        // Group 3 feeds the right column after filtering. Each Remove is followed by break,
        // because changing a List during foreach throws InvalidOperationException.
        fi1 = FunctionManager.instance.getFunctions(3);
        foreach (FunctionItem item in fi1)
        {
            // The entry whose SceneId matches the current scene is removed, since it would open
            // the scene already shown.
            if (item.SceneId == sceneId)
            {
                fi1.Remove(item);
                break;
            }
        }
        if (sceneId == SceneData.World_Scene_50114)
        {
            foreach (FunctionItem item in fi1)
            {
                if (item.SceneId == 60070)
                {
                    fi1.Remove(item);
                    break;
                }
            }
        }

        if (sceneId == SceneData.World_Scene_50110)
        {
            CDTimeResponse ctr = CDTimeManager.instance.GetCDTimeResponseByType(255);
            // Collecting is possible when there is no type 255 CD record or its CdTime is 0. The
            // event 90005 button is dropped when it is not possible, or when ConquerCurrentMapId
            // is 2 or less; otherwise the parent receives UpdateCollectState.
            bool canCollect = ctr == null || ctr.CdTime == 0;
            if (!canCollect || PlayerManager.instance.ConquerCurrentMapId <= 2)
            {
                foreach (FunctionItem item in fi1)
                {
                    if (item.Event == 90005)
                    {
                        fi1.Remove(item);
                        break;
                    }
                }
            }
            else
            {
                if (ParentViewer != null)
                {
                    ParentViewer.gameObject.SendMessage("UpdateCollectState", canCollect, SendMessageOptions.DontRequireReceiver);
                }
            }
        }

        // Right buttons with no item have their highlight closed and are hidden. Example: with 5
        // buttons and 3 items, buttons 3 and 4 are turned off and 0–2 are filled below.
        if (fi1.Count < rightButtons.Length)
        {
            for (int i = fi1.Count, L = rightButtons.Length; i < L; i++)
            {
                if (Utils.IsActive(rightButtons[i].gameObject))
                {
                    FunctionNotify fn = rightButtons[i].GetComponent<FunctionNotify>();
                    if (fn)
                    {
                        fn.CloseHightLight();
                    }
                }
                Utils.SetActive(rightButtons[i].gameObject, false);
            }
        }

        foreach (FunctionItem item in fi1)
        {
            if (count < rightButtons.Length)
            {
                SetButton(rightButtons[count++], item);
            }
        }

        // Runs last so that the award slot overrides whatever the loops bound to it.
        resetAwardButton();

		
    }

    #region 创建新菜单
    void NewInitButton()
    {

        // Groups 21 to 24 fill Buttons1 to Buttons4 in order, with overflow dropped. count is
        // reset before each group.
        List<FunctionItem> fi1 = FunctionManager.instance.getFunctions(21);

        int count = 0;
        foreach (FunctionItem item in fi1)
        {
            if (count < Buttons1.Length)
            {
                SetButton(Buttons1[count++], item);
            }
        }
        count = 0;
        fi1.Clear();

        #region 
        fi1 = FunctionManager.instance.getFunctions(22);
        foreach (FunctionItem item in fi1)
        {
            if (count < Buttons2.Length)
            {
                SetButton(Buttons2[count++], item);
            }
        }
        count = 0;
        fi1.Clear();

        fi1 = FunctionManager.instance.getFunctions(23);
        foreach (FunctionItem item in fi1)
        {
            if (count < Buttons3.Length)
            {
                SetButton(Buttons3[count++], item);
            }
        }
        count = 0;
        fi1.Clear();

        fi1 = FunctionManager.instance.getFunctions(24);
        foreach (FunctionItem item in fi1)
        {
            if (count < Buttons4.Length)
            {
                SetButton(Buttons4[count++], item);
            }
        }

        #endregion
        // This can replace or hide Buttons4[1], which group 24 may have just filled.
        resetAwardButton();
    }
    #endregion
    #region NotifyState改变事件
    void OnChangeNotifyState(FunctionNotify notify)
    {
        // Plays the add-button animation when the notify's object also carries a
        // FunctionButtonViewScript; otherwise does nothing.
        FunctionButtonViewScript fbvs = notify.GetComponent<FunctionButtonViewScript>();
        if (fbvs != null)
        {
            fbvs.PlayAddButtonAnimation();
        }
    }

    #endregion
    void SetButton(UIButtonEventScript button, FunctionItem fi)
    {
        // Binds the button to this GameObject with the function's event id and shows it. Icons
        // equal to the two FENGSU scene constants leave the existing background sprite.
        button.receiver = gameObject;
        button.keyEvent = fi.Event;
        Utils.SetActive(button.gameObject, true);
        if (fi.Icon != SceneData.Scene_FENGSU_10075 && fi.Icon != SceneData.Scene_FENGSU_10077)
        {
            button.spriteBackground.spriteName = fi.Icon.ToString();
        }

        FunctionNotify fn = button.GetComponent<FunctionNotify>();

        // The highlight is closed only when the notify id changes, so rebinding the same function
        // keeps its highlight.
        if (fn.functionId != fi.Notify)
        {
            fn.CloseHightLight();
        }

        fn.FunctionId = fi.Notify;

        // Event 90005 is lit (state 3) when its type 255 CD is absent or 0, and set to state 0
        // otherwise. It is remembered so OnFunction can hide it after use.
        if (fi.Event == 90005)
        {
            CDTimeResponse ctr = CDTimeManager.instance.GetCDTimeResponseByType(255);
            if (ctr == null || ctr.CdTime == 0)
            {
                fn.SetState(3, 0f, true);
            }
            else
            {
                fn.SetState(0, 0f, true);
            }
            notifyCollection = fn;
        }
        else if (fi.Event == 90002)
        {
            int vipState = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vip_quest_id));
            int vipLvl = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.vipLvl));
            // This reduces to vipLvl == 0 or vipState != 0. Example: with vipLvl 2 and
            // vip_quest_id 0, no highlight is created.
            if (vipLvl == 0 || (vipLvl != 0 && vipState != 0))
            {
                fn.hightLightType = 3;
                fn.createHightLight();
            }

        }
        else if (fi.Event == 61030)
        {
            notifyWonderfulActivity = fn;
        }

    }

	

    
    /// <summary>
    /// Slot 1 of Buttons4 is the award button. While GameCache.awards has entries, it is bound to
    /// the first group 10 function, which throws if that group is empty. The popup is created under
    /// it only once.
    /// </summary>
    public void resetAwardButton()
    {
        int awardIndex = 1;
        if (GameCache.awards != null && GameCache.awards.Count > 0)
        {
            FunctionItem fi = FunctionManager.instance.getFunctions(10)[0];
            Utils.SetActive(Buttons4[awardIndex].gameObject, true);
            SetButton(Buttons4[awardIndex], fi);

            if (awards == null)
            {
                GameObject pop = Utils.getInst(Buttons4[awardIndex].gameObject, prefabAwards);
                awards = pop.GetComponent<AwardsViewScript>();
                awards.mParnt = this.gameObject;
            }

        }
        else
        {
            // With no awards, the slot is hidden and the popup is destroyed along with highlight
            // 10086. Unity's overloaded == then reads awards as null, so the next call rebuilds
            // it.
            Utils.SetActive(Buttons4[awardIndex].gameObject, false);
            if (awards != null)
            {
                Utils.SetActive(awards.gameObject, false);
                GameObject.Destroy(awards.gameObject);
                SceneManager.Instance.closeHightLight(10086);
            }

        }
    }

    /// <summary>
    /// 为领奖按钮加亮光
    /// </summary>
    public void AddAwardLight()
    {
        // Highlight 10086 is attached to the popup's parent, which is the award button. There is
        // nothing to light while the popup is absent.
        if (awards != null)
        {
            SceneManager.Instance.createHighLight(10086, awards.gameObject.transform.parent, 2, 0, 0f, 1f);
        }
        
    }

    public void CloseAwardLight()
    {
        SceneManager.Instance.closeHightLight(10086);
    }



    void OnFunction(int keyEvent)
    {
        // Events 99999 and above only show the "not yet open, stay tuned" dialog and are never
        // passed on.
        if (keyEvent >= 99999)
        {
            //大于等于99999则需有提示：功能暂未开放，敬请期待
            DialogManager.instance.OpenConfirmDialog("功能暂未开放，敬请期待");
            return;
        }
        FunctionManager.instance.OnFunction(keyEvent);

        // After FunctionManager handles the event, 90005 hides the collection notify and 90101
        // clears the chat tip.
        if (keyEvent == 90005)
        {
            if (notifyCollection)
            {
                Utils.SetActive(notifyCollection.gameObject, false);
            }
        }
        else if (keyEvent == 90101)
        {
            StopChatTip();
        }
    }

    void OnRecharge()
    {
        // Reuses the event 90002 handler that SetButton highlights.
        FunctionManager.instance.OnFunction(90002);
    }

    void OnShili()
    {
        MoveToWorldOrConquer();
    }
    private void MoveToWorldOrConquer()
    {
        // The FunctionNotify on mBtnShiJie is removed on the first use, so the button's hint
        // disappears for good.
        if (mBtnShiJie.GetComponent<FunctionNotify>() != null)
        {
            GameObject.Destroy(mBtnShiJie.GetComponent<FunctionNotify>());
        }
        // GameCache.IsConquer decides which message MapController receives: worldToConquer when
        // false, conquerToWorld when true.
        if (!GameCache.IsConquer)
        {
            MapController.instance.gameObject.SendMessage("worldToConquer");
        }
        else {
            MapController.instance.gameObject.SendMessage("conquerToWorld");
        }
    }
    public UISprite mWorldOrConquerSpr;
    public void SpriteToConquer()
    {
        this.mWorldOrConquerSpr.spriteName = "20854";
    }

    /// <summary>
    /// 返回大世界的时候把文字改成“大世界”
    /// </summary>
    public void SpriteToWorld()
    {
        this.mWorldOrConquerSpr.spriteName = "20857";
    }

    public Transform transTiaoZhan;
    GameObject yun;
    List<TweenPosition> TwYun;

    // <summary>
    ///The operation that can add components
    /// 增加组件
    /// </summary>
    private void InitYun()
    {
        // The clouds are built only while yun is null. HideCloud destroys them, after which
        // Unity's == reads yun as null again.
        if (yun == null)
        {
            TwYun = new List<TweenPosition>();

            PrefabComponentManager.ComponentConfigItem ccf = PrefabComponentManager.instance.GetPrefabComponentConfig(SceneData.Scene_YUN_1012);


            // The prefab path comes from the component config for Scene_YUN_1012 and is loaded
            // through Resources.
            yun = Utils.getInst(this.gameObject, Resources.Load(ccf.Path) as GameObject);

            // Only the "up" tweens report back, so the first of them to finish removes every
            // cloud. The child names are matched exactly, including "Left".
            for (int i = 0; i < yun.transform.FindChild("up").childCount; i++)
            {
                TweenPosition p = yun.transform.FindChild("up").GetChild(i).GetComponent<TweenPosition>();
                p.eventReceiver = this.gameObject;
                p.callWhenFinished = "HideCloud";
                TwYun.Add(p);
            }
            for (int i = 0; i < yun.transform.FindChild("down").childCount; i++)
            {
                TweenPosition p = yun.transform.FindChild("down").GetChild(i).GetComponent<TweenPosition>();
                TwYun.Add(p);
            }
            for (int i = 0; i < yun.transform.FindChild("Left").childCount; i++)
            {
                TweenPosition p = yun.transform.FindChild("Left").GetChild(i).GetComponent<TweenPosition>();
                TwYun.Add(p);
            }
            for (int i = 0; i < yun.transform.FindChild("right").childCount; i++)
            {
                TweenPosition p = yun.transform.FindChild("right").GetChild(i).GetComponent<TweenPosition>();
                TwYun.Add(p);
            }

        }
    }

    //删除云的方法
    void HideCloud()
    {
        // Clears the tween list and destroys the whole cloud object, including the tweens still
        // running.
        TwYun.Clear();
        GameObject.Destroy(yun);
    }

    #region 活动提示
    public GameObject prefabAwards;
    AwardsViewScript awards;

    /// <summary>
    /// The right, top, left and bottom arrays are filled by InitButton. The Buttons1–4 arrays are
    /// filled by NewInitButton.
    /// </summary>
    public UIButtonEventScript[] leftButtons;
    public UIButtonEventScript[] rightButtons;
    public UIButtonEventScript[] topButtons;
    public UIButtonEventScript[] bottomButtons;

    public UIButtonEventScript[] Buttons1;//左边菜单按钮
    public UIButtonEventScript[] Buttons2;
    public UIButtonEventScript[] Buttons3;
    public UIButtonEventScript[] Buttons4;//顶部动态菜单按钮，如点开国家的

    public static MainUI award;

    //聊天对话开始进行闪屏提示
    private bool startChatTip;

    //按钮动画控件
    public GameObject mBtnShiJie;

    /// <summary>
    /// aItem shows a single hint. An Add fills an empty slot, or replaces the shown one when the
    /// new Level is higher or the Id is the same. Example: while Level 2 Id 5 is shown, Level 1 Id
    /// 7 is ignored and Level 3 Id 8 replaces it.
    /// </summary>
    public void UpdateActiviteUpdate(SkipHintItem item, ActiviteType activiteType)
    {
        if (activiteType == ActiviteType.Add)
        {
            if (aItem.Response == null)
            {
                Utils.SetActive(aItem.gameObject, true);
                aItem.Response = item.Response;
            }
            else
            {
                if (item.Response.Level > aItem.Response.Level || item.Response.Id == aItem.Response.Id)
                {
                    Utils.SetActive(aItem.gameObject, true);
                    aItem.Response = item.Response;
                }
            }
        }
        else if (activiteType == ActiviteType.Del)
        {
            // A Del clears the slot only when its Id matches the hint currently shown.
            if (aItem.Response != null)
            {
                if (aItem.Response.Id == item.Response.Id)
                {
                    OnDelActivite();
                }
            }
        }
    }
    public ActiviteItemScript aItem;

    internal void OnDelActivite()
    {
        // ActiviteManager is told to drop the hint before the slot is hidden and emptied, so the
        // next Add starts fresh.
        if (aItem.Response != null)
        {
            ActiviteManager.instance.RemoveSkipHintItem(aItem.Response.Id);
        }
        Utils.SetActive(aItem.gameObject, false);
        aItem.Response = null;
    }


    /// <summary>
    /// 显示杀敌榜
    /// </summary>
    private void ShowShaDi()
    {
        // Sends the clan ranking request with arguments 3, 0, 0.
        RequestFactory.SendClanRankingRequest(3, 0, 0);
    }
    #endregion
    public GameObject Banner;
    private GameObject bannerPrefab;
    private GameObject bannerGo;
    public void AddCountryBanner(int type)
    {
        // The component id is 72040 plus type; for example, type 2 loads component 72042.
        int componentId = 72040 + type;
        bannerPrefab = PrefabComponentManager.instance.GetPrefabComponent(componentId) as GameObject;
        // The previous banner is destroyed first so that only one stays under Banner.
        if (bannerGo != null)
        {
            GameObject.Destroy(bannerGo);
            bannerGo = null;
        }
        bannerGo = Utils.getInst(Banner, bannerPrefab);
		// FindChild returns null when the path is missing, and reading .gameObject from it would
		// then throw.
		Utils.SetActive(bannerGo.transform.FindChild("QiZi_UI/Bone01").gameObject, false);
    }

}
