/*
 * Tracks which game functions the player has unlocked and turns a function's event number into
 * navigation or a server request. Function definitions are parsed lazily from the "Function" text
 * on the first lookup and cached in a list. Server notifications arrive through the Response and
 * Responses setters and are kept in a separate list of operations. After every notification
 * change, and whenever an updater is assigned, the manager recomputes the latest function and
 * pushes it to that updater. OnFunction looks up the scene for an event, opens it, and then runs
 * any event-specific request.
 */
using com.think.messages;
using com.think.data.cache.player;
using System;
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using Thrift.Protocol;

namespace com.think.data.function
{
    /// <summary>
    /// Reached only through the static instance field; the private constructor keeps all callers on
    /// the same caches.
    /// </summary>
    public class FunctionManager
    {
        private FunctionManager() { }

        public static readonly FunctionManager instance = new FunctionManager();
        /// <summary>
        /// Receiver of the latest function; while it is null, notifications are still stored but
        /// nothing is pushed.
        /// </summary>
        private ILastFunctionUpdater updater;
        /// <summary>
        /// Operation notifications from the server, null until the first one arrives; Response
        /// keeps at most one entry per Opration_id.
        /// </summary>
        private List<OprationNotifyResponse> oprations;
        private List<FunctionItem> functions;
        /// <summary>
        /// Set only after a successful parse, so a missing text leaves it false and every lookup
        /// tries to load again.
        /// </summary>
        private bool isLoad;

        public ILastFunctionUpdater LastFunctionUpdater
        {
            // Pushes the current latest function right away so a newly attached updater starts in
            // sync instead of waiting for the next notification; assigning null only detaches.
            set
            {
                updater = value;
                if (null != updater) updater.UpdateLastFunction(getLastFunction());
            }
        }

        public OprationNotifyResponse Response
        {
            // Upserts by Opration_id: creates the list on the first notification, overwrites an
            // entry with the same id in place, or appends a new one. For example, with ids 5 and 7
            // stored, a new response for 7 replaces the second entry and the count stays 2.
            set
            {
                if (null == oprations)
                {
                    oprations = new List<OprationNotifyResponse>();
                    oprations.Add(value);
                }
                else
                {
                    bool hasFunction = false;
                    for (int i = 0, l = oprations.Count; i < l; i++)
                    {
                        if (oprations[i].Opration_id == value.Opration_id)
                        {
                            hasFunction = true;
                            oprations[i] = value;
                            break;
                        }
                    }
                    if (!hasFunction) oprations.Add(value);
                }
                if (null != updater) updater.UpdateLastFunction(getLastFunction());
            }
        }
        public OprationNotifyListResponse Responses
        {
            // Replaces the whole set with the server's list after emptying the old one; the new
            // list object is kept as is, so later Response calls add to it.
            set
            {
                if (null != oprations) oprations.Clear();
                oprations = value.OprationNotifyList;
                if (null != updater) updater.UpdateLastFunction(getLastFunction());
            }
        }
        /// <summary>
        /// Sorts the stored operations in place by ascending Sequence and returns the function for
        /// the first one whose State is above zero; with nothing received or nothing active it
        /// falls back to event 60035. For example, Sequence 3 with State 0 and Sequence 1 with
        /// State 2 sort to 1, 3, and the Sequence 1 operation's function is returned.
        /// </summary>
        public FunctionItem getLastFunction()
        {
            if (null != oprations)
            {
                oprations.Sort(SortBySequence);
                for (int i = 0, s = oprations.Count; i < s; i++)
                {
                    if (oprations[i].State > (byte)0) return getFunction(oprations[i].Opration_id);
                }
            }
            return getFunction(60035);
        }

        /// <summary>
        /// Returns all type 4 functions except the one sharing the latest function's event and the
        /// one with event 90001; it loops over a ToArray copy so removing from the list during the
        /// loop is allowed.
        /// </summary>
        public List<FunctionItem> getLastFunctions()
        {
            List<FunctionItem> list = getFunctions((byte)4);
            FunctionItem item = getLastFunction();
            foreach (FunctionItem o in list.ToArray())
            {
                if (o.Event == item.Event || o.Event == 90001)
                {
                    list.Remove(o);
                }
            }
            return list;
        }
        /// <summary>
        /// Ascending Sequence order for List.Sort; equal sequences compare as 0, and since
        /// List.Sort is not stable their relative order is not kept.
        /// </summary>
        private int SortBySequence(OprationNotifyResponse a, OprationNotifyResponse b)
        {
            if (a.Sequence == b.Sequence) return 0;
            else if (a.Sequence > b.Sequence) return 1;
            else return -1;
        }
        /// <summary>
        /// Reads the "function" array from the versioned text. type, event, icon, notify, scene and
        /// description are required on each entry; reward stays null and level stays 0 when absent.
        /// The parsed JSON tree is cleared once everything is copied.
        /// </summary>
        private void loadJson()
        {
            string txt = SceneManager.Instance.versionController.loadText("Function");
            if (null != txt)
            {
                functions = new List<FunctionItem>();
                JsonData data = JsonMapper.ToObject(txt);
                JsonData mFunctions = data["function"];
                for (int i = 0, l = mFunctions.Count; i < l; i++)
                {
                    byte type = byte.Parse(mFunctions[i]["type"].ToString());
                    int eventValue = int.Parse(mFunctions[i]["event"].ToString());
                    short icon = short.Parse(mFunctions[i]["icon"].ToString());
                    int notify = int.Parse(mFunctions[i]["notify"].ToString());
                    int scene = int.Parse(mFunctions[i]["scene"].ToString());
                    string desc = mFunctions[i]["description"].ToString();
                    string reward = null;
                    if (mFunctions[i].Keys.Contains("reward")) reward = mFunctions[i]["reward"].ToString();
                    int limitLv = 0;
                    if (mFunctions[i].Keys.Contains("level")) limitLv = int.Parse(mFunctions[i]["level"].ToString());
                    FunctionItem function = new FunctionItem();
                    function.Type = type;
                    function.Icon = icon;
                    function.Event = eventValue;
                    function.SceneId = scene;
                    function.Notify = notify;
                    function.Desc = desc;
                    function.Reward = reward;
                    function.LimitLevel = limitLv;
                    functions.Add(function);
                }
                data.Clear();
                data = null;
                isLoad = true;
            }
        }
        /// <summary>
        /// Every function whose Type equals the given byte, in file order; an empty list when none
        /// match.
        /// </summary>
        public List<FunctionItem> getFunctions(byte type)
        {
            if (!isLoad) loadJson();
            List<FunctionItem> list = new List<FunctionItem>();
            foreach (FunctionItem function in functions)
            {
                if (function.Type == type) list.Add(function);
            }
            return list;
        }
        /// <summary>
        /// First function with the given event in file order, or null when there is none.
        /// </summary>
        public FunctionItem getFunction(int eventValue)
        {
            if (!isLoad) loadJson();
            foreach (FunctionItem function in functions)
            {
                if (function.Event == eventValue) return function;
            }
            return null;
        }
        /// <summary>
        /// Scene id of the first function with the given event; 0 means no match and OnFunction
        /// then opens no scene.
        /// </summary>
        public int getSceneIdByEvent(int eventValue)
        {
            if (!isLoad) loadJson();
            foreach (FunctionItem function in functions)
            {
                if (function.Event == eventValue) return function.SceneId;
            }
            return 0;
        }
        /// <summary>
        /// Opens the scene tied to the event and then runs the event's own action, so one event can
        /// do both. Scene ids below 60000 go through AddLockScene with 0, the others through
        /// loadScene; for example 60055 is loaded directly while 1200 is added as a lock scene.
        /// Events missing from the switch only get the scene step.
        /// </summary>
        public void OnFunction(int keyEvent)
        {
            int sceneId = FunctionManager.instance.getSceneIdByEvent(keyEvent);
            if (0 != sceneId)
            {
                if (sceneId < 60000) SceneManager.Instance.AddLockScene(sceneId, 0);
                else SceneManager.Instance.loadScene(sceneId);
            }
            switch (keyEvent)
            {
                case 90001:
                    SceneManager.Instance.loadScene<AwardsViewScript>(60060);
                    break;
                case 90101:
                    //角色社交聊天界面
                    ChatView chat = SceneManager.Instance.getSceneViewer<ChatView>(60055);
                    // Only when a viewer for scene 60055 is returned does it switch the child
                    // FrameWorkViewScript to navigation pane 2.
                    if (chat)
                    {
                        FrameWorkViewScript script = chat.gameObject.GetComponentInChildren<FrameWorkViewScript>();
                        if (script) script.SetNavipaneIndex(2);
                    }
                    break;
                case 90002:
                    RequestFactory.SentPayAwardRequest(0, 0, 0);
                    break;
                case 61007:
                    //王者争霸: 服务器按赛程打开报名/对阵/冠军
                    RequestFactory.SendKingsFightRequest(0, 0, 0, 0);
                    break;
                case 90004:
                    //锁定功能
                    SceneManager.Instance.LockFunction("功能未开放");
                    break;
                case 90005:
                    RequestFactory.sendWorldCollectRequest(1, 0);
                    break;
                case 90006:
                    //掠夺历史记录
                    RequestFactory.SendNewPlunderRequest(0, 0, 0, null);
                    break;
                case 90102:
                    //扫荡
                    RequestFactory.SendThroughDungeonRequest(1, 20000, 0, 0);
                    break;
                case 90103:
                    //血战
                    RequestFactory.sendBloodyBattleRequest(1);
                    break;
                case 99901:
                    SceneManager.Instance.UserCenter(1001);
                    break;
                case 90106:
                  // Reads the player's clan property, keeps it in GameCache.tempCountryId, and
                  // sends it with the clan request.
                  int clan = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.clan));
          GameCache.tempCountryId = clan;
            RequestFactory.SendClanRequest(0, clan);
                    break;
            }
        }
    }
}
