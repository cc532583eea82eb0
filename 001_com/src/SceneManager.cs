/*
 * Keeps one MonoBehaviour instance that owns the UI scene stack and several app-wide services.
 * loadScene finds a scene's config by id through PrefabManager and instantiates the prefab under
 * root. It keeps the SceneViewer in cachedScenes, and hides or destroys the other cached scenes by
 * their Keep, Level and IsDelete rules. Navigation history goes into sceneIds, which RemoveSceneId
 * trims and BackScene replays. Loading overlays go through AddLockScene to scene 50001. Guides,
 * background music with volume fades, highlights, socket-state callbacks, payment, the exit view
 * and fight results are routed through the same instance. Awake must run first: it sets Instance
 * and the layer table that camera depth and getTopViewer rely on, then loads firstSceneId.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using com.think.io;
using com.think.data.protocol;
using com.think.data.rule;
using com.think.data.prefab;
using com.think.data.cache.player;
using com.think.data.function;
using com.think.manager.guide;
using com.think.manager.dialog;

/// <summary>
/// Acts as the scene listener for ISceneManager, as the socket-state notifier whose NS_ methods
/// SocketClient calls, and as a guide handler that registers itself with GuideManager in Awake.
/// </summary>
public class SceneManager : MonoBehaviour, com.think.manager.ISceneListener, com.think.io.INetStateNotify, HandleGuideListener
{
    public UIRoot root;
    public NoticeSceneView noticeView;
    public VersionController versionController;
    /// <summary>
    /// Scene loaded at the end of Awake; a value of 0 skips the initial load.
    /// </summary>
    public int firstSceneId = 50101;
    public int defaultSceneId = 50110;
    /// <summary>
    /// Seconds before a deferred style-1 overlay appears; UnLockNetData cancels it if the data
    /// arrives sooner.
    /// </summary>
    public float loadingDelay = 0.5f;
    /// <summary>
    /// Every scene instance still alive, keyed by scene id; hidden scenes stay here until
    /// RemoveScene destroys them.
    /// </summary>
    private Dictionary<int, SceneViewer> cachedScenes = new Dictionary<int, SceneViewer>();
    private Dictionary<int, GameObject> cachedComponents = new Dictionary<int, GameObject>();
    /// <summary>
    /// Navigation history, oldest first; a 0 entry is pushed before each id in (50100, 60000) and
    /// marks where BackScene stops.
    /// </summary>
    private List<int> sceneIds = new List<int>();
    /// <summary>
    /// True from the moment a clip starts until stopAudio or StopSoundImmediate runs.
    /// </summary>
    private bool mIsPlayAudio;
    /// <summary>
    /// Index into audio_names of the clip queued to play after a fade-out; -1 means nothing is
    /// queued.
    /// </summary>
    private int cachedAudioClipIndex = -1;
    private bool cachedAudioLoop = true;
    /// <summary>
    /// Resources paths, selected by index in PlaySound(int, bool) and loadAudioClip.
    /// </summary>
    private readonly string[] audio_names = new string[] { 
		"Music/1", "Music/2", "Music/3-1", "Music/3-2",
		"Music/4-1", "Music/4-2", "Music/5", "Music/6",
		"Sound/10-1", "Sound/10-2", "Sound/11", "Sound/12",
		"Sound/13", "Sound/14", "Sound/15", "Sound/16",
		"Sound/17", "Sound/18", "Sound/19", "Music/countryFight"
	};
    public AudioListener audioListener;
    public Transform cachedComponentParent;
    /// <summary>
    /// Order sets priority: getLayerIndex returns the position, so later names get deeper cameras
    /// and win in getTopViewer; for example "Dialog" is index 12, giving camera depth 48.
    /// </summary>
    private readonly string[] LAYER_NAMES = new string[] { 
		"Game-Drag", "Game", "Main", "Task", "Clan", "PVE", "Second", "Third", "Four", 
		"Pay", "PayHelp", "Guide", "Dialog", "Notice", "Announcement", "Loading", "FPS"
		};
    /// <summary>
    /// Created on the first createHighLight call and reset to null by the private closeHightLight
    /// once it empties.
    /// </summary>
    private Dictionary<int, AbstractHightLight> hightLights;
    /// <summary>
    /// Layer numbers resolved from LAYER_NAMES in Awake, in the same order.
    /// </summary>
    private int[] LAYERS;

    /// <summary>
    /// Overlay scene 50001 returned by the last loadLoadingScene call, or null.
    /// </summary>
    private LoadingViewScript loadingViewer;
    /// <summary>
    /// Item held for the delayed parameterless loadLoadingScene; UnLockNetData clears it.
    /// </summary>
    private com.think.data.cache.lockscene.LockSceneItem cacheLoadItem;

    /// <summary>
    /// Assigned in Awake; null until then.
    /// </summary>
    private static SceneManager instance;

    /*
	 * Protocol Parser
	 */
    public ResponseParser Parser { get; set; }

    public SecondUpdater SecondUpdater { get; set; }
    /*
	 * Play Audio Check
	 */
    public bool IsPlayAudio
    {
        get { return mIsPlayAudio; }
    }
    public Dictionary<int, GameObject> CachedComponents
    {
        get { return cachedComponents; }
    }
    public static SceneManager Instance
    {
        get
        {
            return instance;
        }
    }

    private bool mIsSkipDialog;
    /// <summary>
    /// Setting this to false immediately pops the next queued dialog.
    /// </summary>
    public bool IsSkipDialog
    {
        get
        {
            return mIsSkipDialog;
        }
        set
        {
            mIsSkipDialog = value;
            if (!mIsSkipDialog)
            {
                DialogManager.instance.pop();
            }
        }
    }

    /// <summary>
    /// Only a false state acts. The guide check reads the flag on ISceneManager.Instance, while the
    /// dialog check reads this class's own isCallbackDialogManagerByLoaded field.
    /// </summary>
    public void setLoadingState(bool state)
    {
        if (!state && com.think.manager.ISceneManager.Instance.IsCallBackFunctionManagerByLoaded)
        {
            GuideManager.instance.processCachedFunctionGuide();
        }
        if (!state && isCallbackDialogManagerByLoaded)
        {
            DialogManager.instance.pop();
            DialogManager.instance.popNotice();
        }
    }

    /// <summary>
    /// Dispatches on the guide type. Task, LevelUp, Special3 and Special4 do nothing here.
    /// LianZhuang closes scene 60029 and sends an operation request. Each other listed type opens
    /// its own guide scene and hands it the item. Any remaining type opens scene 50003 with the
    /// back-event receiver.
    /// </summary>
    public void activeGuideView(com.think.manager.guide.GuideItem item, GameObject eventReceiver)
    {
        if (item.Type == com.think.manager.guide.GuideType.Task)
        {
            ;
        }
        else if (item.Type == com.think.manager.guide.GuideType.LevelUp)
        {
            ;
        }
        else if (item.Type == com.think.manager.guide.GuideType.LianZhuang)
        {
            // RemoveScene destroys the view; RemoveSceneId then drops the id from the history,
            // which RemoveScene leaves untouched.
            Instance.RemoveScene(60029);
            Instance.RemoveSceneId(60029);
            RequestFactory.SendOprationRequest(2, 0, 200, string.Empty);
        }
        else if (item.Type == com.think.manager.guide.GuideType.SixSec)
        {
            SixSecView view = instance.loadScene<SixSecView>(50125);
            if (view != null)
            {
                view.GuideItem = item;
                // Scene 50113 is closed only when the SixSec view actually loaded.
                instance.RemoveSceneId(50113); instance.RemoveScene(50113);
            }
        }
        else if (item.Type == com.think.manager.guide.GuideType.Special3)
        {
            ;
        }
        else if (item.Type == com.think.manager.guide.GuideType.Special4)
        {
            ;
        }
        else if (item.Type == com.think.manager.guide.GuideType.Money)
        {
            GuideMoneyView view = instance.loadScene<GuideMoneyView>(60302); view.GuideItem = item;
        }
        else if (item.Type == com.think.manager.guide.GuideType.Treasure)
        {
            GuideBoxView view = instance.loadScene<GuideBoxView>(60303); view.GuideItem = item;
        }
        else if (item.Type == com.think.manager.guide.GuideType.TianDu)
        {
            GuideCityView view = instance.loadScene<GuideCityView>(60304); view.GuideItem = item;
        }
        else if (item.Type == com.think.manager.guide.GuideType.Courage)
        {
            GuideIconView view = instance.loadScene<GuideIconView>(60306); view.GuideItem = item;
        }
        else
        {
            GuideSceneViewScript view = Instance.loadScene<GuideSceneViewScript>(50003);
            if (view)
            {
                view.OnBackEventReceiver = eventReceiver;
                view.GuideItem = item;
            }
        }
    }

    /// <summary>
    /// Same dispatch as the two-argument overload, except in the fallback: the receiver and
    /// function name are set only when given, IsOut is always set, and GuideItem is still assigned
    /// last.
    /// </summary>
    public void activeGuideView(com.think.manager.guide.GuideItem item, GameObject eventReceiver, string functionName, bool isOut)
    {
        if (item.Type == com.think.manager.guide.GuideType.Task)
        {
            ;
        }
        else if (item.Type == com.think.manager.guide.GuideType.LevelUp)
        {
            ;
        }
        else if (item.Type == com.think.manager.guide.GuideType.LianZhuang)
        {
            Instance.RemoveScene(60029);
            Instance.RemoveSceneId(60029);
            RequestFactory.SendOprationRequest(2, 0, 200, string.Empty);
        }
        else if (item.Type == com.think.manager.guide.GuideType.SixSec)
        {
            SixSecView view = instance.loadScene<SixSecView>(50125);
            if (view != null)
            {
                view.GuideItem = item;
                instance.RemoveSceneId(50113); instance.RemoveScene(50113);
            }
        }
        else if (item.Type == com.think.manager.guide.GuideType.Special3)
        {
            ;
        }
        else if (item.Type == com.think.manager.guide.GuideType.Special4)
        {
            ;
        }
        else if (item.Type == com.think.manager.guide.GuideType.Money)
        {
            GuideMoneyView view = instance.loadScene<GuideMoneyView>(60302); view.GuideItem = item;
        }
        else if (item.Type == com.think.manager.guide.GuideType.Treasure)
        {
            GuideBoxView view = instance.loadScene<GuideBoxView>(60303); view.GuideItem = item;
        }
        else if (item.Type == com.think.manager.guide.GuideType.TianDu)
        {
            GuideCityView view = instance.loadScene<GuideCityView>(60304); view.GuideItem = item;
        }
        else if (item.Type == com.think.manager.guide.GuideType.Courage)
        {
            GuideIconView view = instance.loadScene<GuideIconView>(60306); view.GuideItem = item;
        }
        else
        {
            GuideSceneViewScript view = Instance.loadScene<GuideSceneViewScript>(50003);
            if (view)
            {
                if (eventReceiver != null)
                {
                    view.OnBackEventReceiver = eventReceiver;
                }
                if (!string.IsNullOrEmpty(functionName))
                {
                    view.FunctionName = functionName;
                }
                view.IsOut = isOut;
                view.GuideItem = item;
            }
        }
    }

    /// <summary>
    /// Last lock style passed through AddLockScene(LockSceneItem).
    /// </summary>
    private byte loadType;
    public byte LoadingType
    {
        get
        {
            return loadType;
        }
        set
        {
            loadType = value;
        }
    }
    private bool isExitDialog;
    public bool IsExitDialog
    {
        get
        {
            return isExitDialog;
        }
        set
        {
            isExitDialog = value;
        }
    }
    /// <summary>
    /// Write-only flags; only the dialog flag is read, in setLoadingState.
    /// </summary>
    private bool isCallbackFunctionManagerByLoaded;
    public bool IsCallBackFunctionManagerByLoaded { set { isCallbackFunctionManagerByLoaded = value; } }
    private bool isCallbackDialogManagerByLoaded;
    public bool IsCallbackDialogManagerByLoaded { set { isCallbackDialogManagerByLoaded = value; } }

    /// <summary>
    /// Scene that revertScene reloads once, then resets to 0.
    /// </summary>
    private int mCachedParentSceneId;
    public int CacheParentSceneId
    {
        set
        {
            mCachedParentSceneId = value;
        }
    }
    /// <summary>
    /// Set by collectGc; switchGcCount counts scene destructions since the last collection.
    /// </summary>
    private float lastGcTime;
    private int switchGcCount;
    public float minGcDuration = 30f;
    /// <summary>
    /// With the default 3, the third scene destroyed since the last collection triggers
    /// UnloadUnusedAssets and GC.Collect.
    /// </summary>
    public int minGcSwitchSceneSum = 3;
    /// <summary>
    /// Persisted under the PlayerPrefs key "SFSG": read in Awake, written and saved in OnDestroy.
    /// </summary>
    public int secondFromStartGame;
    /// <summary>
    /// Set by loadSceneReady when it evicts every cached scene; the next loadScene that
    /// instantiates a scene consumes it by removing scene 50005.
    /// </summary>
    private bool loadBlackView;

    /*
	 * Do some initializations here
	 */
    void Awake()
    {
        Logger.Log("SceneManager::::Awake " + UnityEngine.Time.time);
        // 设置game在后台依然运行
        Application.runInBackground = true;
        // Caps the frame rate at 30 and turns off debug flags and every Logger channel, so the
        // Logger.Log calls below produce nothing.
        Application.targetFrameRate = 30;
        GuideManager.instance.IsDebug = false;
        SocketClient.instance.IsDebug = false;
        QueueCache.instance.IsDebug = false;
        Logger.handleLog = false;
        Logger.handleInfo = false;
        Logger.handleWarning = false;
        Logger.handleError = false;
        Logger.handleException = false;

        Screen.sleepTimeout = 0;

        // Registers this object as Instance and with ISceneManager before any scene is loaded
        // below.
        instance = this;
        com.think.manager.ISceneManager.Instance.SceneManager = this;
        com.think.manager.ISceneManager.Instance.cachedComponentParent = cachedComponentParent;
        // Falls back to a GameObject named "VersionController" when the field is not assigned; the
        // field stays null if none exists.
        if (versionController == null)
        {
            GameObject vc = GameObject.Find("VersionController");
            if (vc != null)
            {
                versionController = vc.GetComponent<VersionController>();
            }
        }
        com.think.manager.ISceneManager.Instance.versionController = versionController;

        // The installed-app list is requested only when the stored flag is exactly 1.
        int sendApp = PlayerPrefs.GetInt(GameCache.SEND_INSTALLED_APP, 0);
        if (sendApp == 1)
        {
            listApp();
        }
        ProtocolManager.instance.Init();
        // Audio defaults to on (1); a stored 0 turns it off. Every PlaySound overload checks
        // GameCache.playAduio.
        int playAudio = PlayerPrefs.GetInt(GameCache.AUDIO_SETTING, 1);
        GameCache.playAduio = (playAudio == 0 ? false : true);
        GameCache.setDefaultNavipaneIndex();
        // Routes socket state callbacks to the NS_ methods of this object.
        SocketClient.instance.NsNotify = this;
        secondFromStartGame = PlayerPrefs.GetInt("SFSG", 0);
        // Parser and SecondUpdater come from components on this same GameObject and are null if
        // absent.
        Parser = GetComponent<ResponseParser>();
        SecondUpdater = GetComponent<SecondUpdater>();
        // Keeps the manager, and with it the cached scenes, alive across Unity scene loads.
        DontDestroyOnLoad(gameObject);
        // LAYERS must be filled before the first loadScene, because setCameraDepth and
        // getTopViewer map layers through getLayerIndex.
        LAYERS = new int[LAYER_NAMES.Length];
        for (int i = 0; i < LAYER_NAMES.Length; i++)
        {
            LAYERS[i] = LayerMask.NameToLayer(LAYER_NAMES[i]);
        }
        GuideManager.instance.registHandle(this);
        AndroidGameSdk.setSdkType(GameInfo.instance.SdkType);
        AndroidGameSdk.initSdk();
        if (firstSceneId != 0)
        {
            this.loadScene(firstSceneId);
        }
    }

    /// <summary>
    /// Destroys the cached components, resets the request queue, disconnects the socket and
    /// persists the play-time counter.
    /// </summary>
    void OnDestroy()
    {
        if (cachedComponents.Count > 0)
        {
            foreach (GameObject component in cachedComponents.Values)
            {
                Destroy(component);
            }
        }
        QueueCache.instance.reset();
        SocketClient.instance.Disconnect();
        PlayerPrefs.SetInt("SFSG", secondFromStartGame);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The style decides whether and when the overlay appears. Style 2 shows nothing. Style 1
    /// without a scene id is deferred by loadingDelay through the parameterless loadLoadingScene,
    /// so a request answered before then never shows it. Style 1 with a scene id, styles 0, 9, 10
    /// and any other value show it at once.
    /// </summary>
    public void AddLockScene(com.think.data.cache.lockscene.LockSceneItem lsi)
    {
        LoadingType = lsi.Style;
        switch (lsi.Style)
        {
            case 2:
                break;
            case 1:
                if (lsi.SceneId == 0)
                {
                    cacheLoadItem = lsi;
                    this.Invoke("loadLoadingScene", loadingDelay);
                }
                else
                {
                    loadLoadingScene(lsi);
                }
                break;
            case 0:
            default:
                loadLoadingScene(lsi);
                break;
            case 9:
                loadLoadingScene(lsi);
                break;
            case 10:
                loadLoadingScene(lsi);
                break;
        }
    }

    /// <summary>
    /// If the scene is already cached, it is reactivated and any overlay waiting on that id is
    /// released, with no overlay shown; otherwise a new item goes through the style switch.
    /// </summary>
    public void AddLockScene(int id, byte style)
    {
        SceneViewer view;
        if (cachedScenes.TryGetValue(id, out view))
        {
            if (!Utils.IsActive(view.gameObject))
            {
                Utils.SetActive(view.gameObject, true);
            }
            judgeUnLockScene(id);
            view.SceneId = id;
            return;
        }
        com.think.data.cache.lockscene.LockSceneItem lsi = new com.think.data.cache.lockscene.LockSceneItem();
        lsi.Style = style;
        lsi.SceneId = id;
        AddLockScene(lsi);
    }
    /// <summary>
    /// Builds a style-2 item with a minimum time and shows it directly, bypassing the switch where
    /// style 2 would show nothing.
    /// </summary>
    public void AddLockScene(float lockTime)
    {
        com.think.data.cache.lockscene.LockSceneItem lsi = new com.think.data.cache.lockscene.LockSceneItem();
        lsi.Style = 2;
        lsi.MinTime = lockTime;
        loadLoadingScene(lsi);
    }

    /// <summary>
    /// Tells the overlay that network data arrived and cancels a pending deferred overlay, so a
    /// style-1 request answered within loadingDelay never shows one.
    /// </summary>
    public void UnLockNetData()
    {
        if (loadingViewer != null)
        {
            loadingViewer.UnLockNet();
        }
        if (cacheLoadItem != null)
        {
            CancelInvoke("loadLoadingScene");
            cacheLoadItem = null;
        }
    }

    /// <summary>
    /// An overlay waiting for a scene id is released once that scene is loaded or reactivated; both
    /// loadScene paths call this.
    /// </summary>
    private void judgeUnLockScene(int id)
    {
        if (loadingViewer != null)
        {
            if (loadingViewer.LockSceneItem.SceneId == id)
            {
                loadingViewer.UnLockScene();
            }
        }
    }

    /// <summary>
    /// Only drops the reference and leaves the overlay object alone, whereas DeleteLoading asks it
    /// to close through OnBack.
    /// </summary>
    public void RemoveLoading()
    {
        if (loadingViewer != null)
        {
            loadingViewer = null;
        }
    }

    public void DeleteLoading()
    {
        if (loadingViewer != null)
        {
            loadingViewer.OnBack();
        }
    }

    private void loadLoadingScene()
    {
        if (cacheLoadItem != null)
        {
            loadLoadingScene(cacheLoadItem);
        }
    }
    /// <summary>
    /// While the current overlay holds a style-9 item (set by loadFightScene), later lock requests
    /// are ignored. Because scene 50001 is reused from the cache when present, a new request gives
    /// the same overlay a new item.
    /// </summary>
    private void loadLoadingScene(com.think.data.cache.lockscene.LockSceneItem lsi)
    {
        if (loadingViewer != null && loadingViewer.LockSceneItem.Style == 9)
        {
            return;
        }
        loadingViewer = this.loadScene<LoadingViewScript>(50001);
        if (loadingViewer)
        {
            loadingViewer.LockSceneItem = lsi;
        }
    }

    /// <summary>
    /// Maps a scene id to its parent scene and navigation-pane index. For example, 60040 gives
    /// parent 60002 and index 1, and 60083 gives parent 60017 with index 0. The index is stored
    /// only when GameCache.SceneNavipaneIndexs already holds the parent. Unlisted ids clear the
    /// parent to 0 and return.
    /// </summary>
    private void SetCacheParentSceneId(int currentId)
    {
        CacheParentSceneId = 60002;
        byte index = 0;
        switch (currentId)
        {
            case 60003:
            case 60004:
            case 60005:
            case 60017:
                index = 4;
                break;
            case 60010:
            case 60040:
            case 60049:
                index = 1;
                break;
            case 60007:
            case 60015:
            case 60020:
            case 60044:
            case 60072:
                index = 2;
                break;
            case 60009:
            case 60016:
            case 60067:
                index = 0;
                break;
            case 60083:
                CacheParentSceneId = 60017;
                break;
            default:
                CacheParentSceneId = 0;
                return;
        }
        if (GameCache.SceneNavipaneIndexs.ContainsKey(mCachedParentSceneId))
        {
            GameCache.SceneNavipaneIndexs[mCachedParentSceneId] = index;
        }
    }

    /// <summary>
    /// Runs loadScene's eviction pass without instantiating anything. It returns true only when the
    /// id is not cached, has a config with Keep below 2, and at least one cached scene's config
    /// lists it for deletion; those scenes are then removed. Matching scenes are hidden even when
    /// it returns false.
    /// </summary>
    public bool loadSceneReady(int id)
    {
        if (!cachedScenes.ContainsKey(id))
        {
            com.think.data.prefab.ConfigItem config = PrefabManager.instance.GetSceneConfigItem(id);
            if (config == null)
            {
                return false;
            }
            if (config.Keep < 2)
            {
                if (cachedScenes.Count > 0)
                {
                    List<int> cacheKeyIds = new List<int>();
                    foreach (SceneViewer view in cachedScenes.Values)
                    {
                        if (view.Config.IsDelete(id))
                        {
                            cacheKeyIds.Add(view.SceneId);
                        }
                        else if (view.Config.Keep != 3 && view.Config.Level >= config.Level)
                        {
                            Utils.SetActive(view.gameObject, false);
                        }
                    }
                    if (cacheKeyIds.Count > 0)
                    {
                        // When every cached scene is about to go, scene 50005 is loaded first so
                        // cachedScenes is not left empty; loadBlackView makes the next
                        // instantiation remove it.
                        if (cacheKeyIds.Count == cachedScenes.Count)
                        {
                            loadBlackView = true;
                            loadScene(50005);
                        }
                        foreach (int key in cacheKeyIds)
                        {
                            RemoveSceneId(key);
                            RemoveScene(key);
                        }
                        cacheKeyIds.Clear();
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Appends to the history without duplicates and without the 0 separator that loadScene adds.
    /// </summary>
    public void AddSceneIdByBackMap(int sceneId)
    {
        if (!sceneIds.Contains(sceneId))
        {
            sceneIds.Add(sceneId);
        }
    }

    public SceneViewer loadScene(int id)
    {
        Logger.Log("SceneManager:::LoadScene:::id=" + id + " / " + Utils.getCurrentTime());
        // Redirects the pay scene by PayType: 0 shows a tip and returns null; 10 opens 60080 as
        // is; 20 opens 60201 when pay is open, else shows the tip. For 30 the SDK payment starts
        // or the tip shows, and null is always returned. Any other PayType opens 60080.
        if (id == 60080)//充值界面
        {
            switch (GameInfo.instance.PayType)
            {
                case 0:
                    this.AddTips("功能未开放");
                    return null;
                case 10:
                    break;
                case 20:
                    if (RuleManager.instance.openPay)
                    {
                        id = 60201;
                    }
                    else
                    {
                        this.AddTips("功能未开放");
                        return null;
                    }
                    break;
                case 30:
                    if (RuleManager.instance.openPay)
                    {
                        AndroidGameSdk.pay(0, Utils.createTradeNo(), 0);
                    }
                    else
                    {
                        this.AddTips("功能未开放");
                    }
                    return null;
            }
        }
        SceneViewer view;
        // A cached scene is only reactivated, its waiting overlay released and focus refreshed; no
        // eviction runs and the history is untouched.
        if (cachedScenes.TryGetValue(id, out view))
        {
            if (!Utils.IsActive(view.gameObject))
            {
                Utils.SetActive(view.gameObject, true);
            }
            judgeUnLockScene(id);
            view.SceneId = id;
            debugSceneIdList();
            SceneViewer currentView = getTopViewer();
            if (currentView)
            {
                currentView._OnReset();
            }
            return view;
        }
        // An id without a config returns null before anything changes.
        com.think.data.prefab.ConfigItem config = PrefabManager.instance.GetSceneConfigItem(id);
        if (config == null)
        {
            return null;
        }
        bool needLoadBlackView = false;
        // Eviction applies only to new scenes with Keep below 2. A cached scene whose config
        // deletes the new id is removed; otherwise it is hidden when its Keep is not 3 and its
        // Level is at least the new scene's. For example, with a new Level of 2, a cached Level 1
        // stays visible and a Level 3 with Keep 0 is hidden.
        if (config.Keep < 2)
        {
            if (cachedScenes.Count > 0)
            {
                List<int> cacheKeyIds = new List<int>();
                foreach (SceneViewer tempView in cachedScenes.Values)
                {
                    if (tempView.Config.IsDelete(id))
                    {
                        cacheKeyIds.Add(tempView.SceneId);
                    }
                    else if (tempView.Config.Keep != 3 && tempView.Config.Level >= config.Level)
                    {
                        Utils.SetActive(tempView.gameObject, false);
                    }
                }
                if (cacheKeyIds.Count > 0)
                {
                    if (cacheKeyIds.Count == cachedScenes.Count)
                    {
                        needLoadBlackView = true;
                        loadScene(50005);
                    }
                    foreach (int key in cacheKeyIds)
                    {
                        RemoveSceneId(key);
                        RemoveScene(key);
                    }
                    cacheKeyIds.Clear();
                }
            }
        }

        // Instantiates the prefab from Resources under root, then setCameraDepth recomputes the
        // depth of every UI camera.
        GameObject go = Utils.getInst(root.gameObject, Resources.Load(config.Path));
        setCameraDepth(go);

        view = go.GetComponent<SceneViewer>();
        if (view != null)
        {
            view.SceneManager = this;
            view.SceneId = id;
            view.Config = config;

            // Ids already in the history are not added again. Loading 50101 or 50114 clears the
            // history and destroys every cached scene, while 50110, 50104 and 50121 clear only the
            // history. An id in (50100, 60000) gets a 0 separator, and any id above 50001 is
            // recorded. For example, 50110 then 60006 gives [0, 50110, 60006].
            if (!sceneIds.Contains(id))
            {
                if (id == 50101 || id == 50114)
                {
                    sceneIds.Clear();
                    if (cachedScenes.Count > 0)
                    {
                        List<int> cacheKeyIds = new List<int>();
                        foreach (SceneViewer tempView in cachedScenes.Values)
                        {
                            cacheKeyIds.Add(tempView.SceneId);
                        }
                        if (cacheKeyIds.Count > 0)
                        {
                            foreach (int key in cacheKeyIds)
                            {
                                RemoveSceneId(key);
                                RemoveScene(key);
                            }
                            cacheKeyIds.Clear();
                        }
                    }
                }
                else if (id == 50110 || id == 50104 || id == 50121)
                {
                    sceneIds.Clear();
                }
                if (id > 50100 && id < 60000)
                {
                    sceneIds.Add(0);
                }
                if (id > 50001)
                {
                    sceneIds.Add(id);
                }
            }
            cachedScenes.Add(id, view);
            judgeUnLockScene(id);
            // The placeholder scene 50005 is removed only after the new scene is in the cache.
            if (needLoadBlackView || loadBlackView)
            {
                RemoveSceneId(50005);
                RemoveScene(50005);
                loadBlackView = false;
            }
            debugSceneIdList();
            // Recomputes which scene is on top and gives it focus before returning.
            SceneViewer currentView = getTopViewer();
            if (currentView)
            {
                currentView._OnReset();
            }
            return view;
        }
        return null;
    }
    /// <summary>
    /// Null when the scene failed to load or is not of type T.
    /// </summary>
    public T loadScene<T>(int id) where T : SceneViewer
    {
        SceneViewer view = loadScene(id);
        if (view != null)
        {
            return view as T;
        }
        return null;
    }
    /// <summary>
    /// Lookup only: nothing is loaded or activated, and hidden scenes are returned too.
    /// </summary>
    public SceneViewer getSceneViewer(int id)
    {
        SceneViewer view;
        if (cachedScenes.TryGetValue(id, out view))
        {
            return view;
        }
        return null;
    }
    public T getSceneViewer<T>(int id) where T : SceneViewer
    {
        SceneViewer view;
        if (cachedScenes.TryGetValue(id, out view))
        {
            return view as T;
        }
        return null;
    }

    /// <summary>
    /// Removes the last occurrence of the id. For ids in (50100, 60000) it also removes the entry
    /// just before it, which loadScene pushed as the 0 separator. For example, [0, 50110, 0, 50120]
    /// minus 50120 becomes [0, 50110].
    /// </summary>
    public void RemoveSceneId(int id)
    {
        if (sceneIds.Contains(id))
        {
            for (int q = sceneIds.Count - 1; q >= 0; q--)
            {
                if (id == sceneIds[q])
                {
                    sceneIds.RemoveAt(q);
                    if (id > 50100 && id < 60000)//将虚拟串联的主场景id删除，这样就能连续两次加载虚拟的主场景界面，保证界面正确
                    {
                        sceneIds.RemoveAt(q - 1);
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Reloads the remembered parent scene once, then forgets it.
    /// </summary>
    public void revertScene()
    {
        if (mCachedParentSceneId != 0)
        {
            this.loadScene(mCachedParentSceneId);
            mCachedParentSceneId = 0;
        }
    }
    public void RemoveScene(int id)
    {
        RemoveScene(id, false);
    }
    /// <summary>
    /// The view always gets keepComponent and is hidden. It is destroyed and dropped from the cache
    /// unless checkKeep is true and its Keep is 1, in which case it stays cached and hidden. Each
    /// destruction counts toward a GC pass. If nothing visible remains afterwards, every cached
    /// scene is reactivated before focus is recomputed. The history is left to RemoveSceneId.
    /// </summary>
    public void RemoveScene(int id, bool checkKeep)
    {
        SceneViewer view;
        if (cachedScenes.TryGetValue(id, out view))
        {
            Logger.Log("RemoveScene::::" + view + " / " + view.Config.Keep + " / " + Time.time);
            view.keepComponent();
            Utils.SetActive(view.gameObject, false);
            if (!checkKeep || (checkKeep && view.Config.Keep != 1))
            {
                Destroy(view.gameObject);
                cachedScenes.Remove(id);
                switchGcCount++;
                callGc();
            }
            SceneViewer currentView = getTopViewer();
            if (currentView)
            {
                currentView._OnReset();
            }
            else
            {
                foreach (KeyValuePair<int, SceneViewer> pair in cachedScenes)
                {
                    pair.Value.gameObject.SetActive(true);
                }
                currentView = getTopViewer();
                if (currentView)
                {
                    currentView._OnReset();
                }
            }
        }
    }

    /// <summary>
    /// Collects only once enough scenes have been destroyed since the last collection.
    /// </summary>
    public void callGc()
    {
        if (switchGcCount >= minGcSwitchSceneSum)
        {
            collectGc();
        }
    }
    private void collectGc()
    {
        lastGcTime = Time.time;
        switchGcCount = 0;
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    /*
	 * Back to parent scene of current scene
	 */
    public void BackScene()
    {
        // Scans the history for any id in (50100, 60000). Ids from the end back to the nearest 0
        // are reloaded oldest first, and 50110 is loaded before them when there is no such id. For
        // example, [60006] loads 50110, which resets the history to [0, 50110], then 60006. An
        // empty history loads 50110 alone.
        Logger.Log("BackScene::::::" + Time.time);
        debugSceneIdList();
        bool getFullScreen = false;
        for (int i = 0, j = sceneIds.Count; i < j; i++)
        {
            if (sceneIds[i] > 50100 && sceneIds[i] < 60000)
            {
                getFullScreen = true;
                break;
            }
        }
        Logger.Log("BackScene::::::getFullScreen=" + getFullScreen + "sceneIds'count=" + sceneIds.Count + " / " + Time.time);
        if (sceneIds.Count > 0)
        {
            int itemIndex = sceneIds.Count - 1;
            List<int> reloadSceneIds = new List<int>();
            for (int q = itemIndex; q >= 0; q--)
            {
                int key = sceneIds[q];
                if (key != 0)
                {
                    reloadSceneIds.Add(key);
                }
                else
                {
                    break;
                }
            }
            if (!getFullScreen)
            {
                reloadSceneIds.Add(50110);
            }
            itemIndex = reloadSceneIds.Count - 1;
            for (int q = itemIndex; q >= 0; q--)
            {
                int key = reloadSceneIds[q];
                loadScene(key);
            }
            reloadSceneIds.Clear();
            reloadSceneIds = null;
        }
        else
        {
            loadScene(50110);
        }
        SceneViewer currentView = getTopViewer();
        if (currentView != null)
        {
            currentView._OnReset();
        }
    }
    /// <summary>
    /// Logs the history joined by arrows; it prints nothing while Logger output is off.
    /// </summary>
    private void debugSceneIdList()
    {
        string tempStr = "Scenes:::::";
        foreach (int key in sceneIds)
        {
            tempStr += key + " ->";
        }
        Logger.Log(tempStr);
    }


    /// <summary>
    /// Among active scenes not on an excluded camera layer, the one with the highest LAYER_NAMES
    /// index wins. Ties keep the first found, and unknown layers count as index 0. Only the winner
    /// gets setFocus(true) and every other cached scene false; with no candidate, null is returned
    /// and focus stays unchanged.
    /// </summary>
    public SceneViewer getTopViewer()
    {
        int topIndex = -1;
        SceneViewer newView = null;
        foreach (SceneViewer view in cachedScenes.Values)
        {
            if (Utils.IsActive(view.gameObject, false) && !CameraMaskControl.isInExpLayer(view.gameObject.layer))
            {
                int layer = view.gameObject.layer;
                int index = getLayerIndex(layer);
                if (index > topIndex)
                {
                    topIndex = index;
                    newView = view;
                }
            }
        }
        if (newView != null)
        {
            foreach (int key in cachedScenes.Keys)
            {
                cachedScenes[key].setFocus(key == newView.SceneId);
            }
        }
        return newView;
    }

    /*
	 * Play background music efffect
	 */
    public void PlaySound(int clipIndex, bool loop)
    {
        // While a different clip plays, StopSound fades it out and the new index is queued for
        // StopSoundImmediate. StopSound must run first because it resets the queued index to -1.
        // The same index while playing does nothing, and when idle the clip is loaded and faded
        // in.
        if (GameCache.playAduio)
        {
            if (mIsPlayAudio)
            {
                if (cachedAudioClipIndex != clipIndex)
                {
                    StopSound();
                    cachedAudioClipIndex = clipIndex;
                    cachedAudioLoop = loop;
                }
            }
            else
            {
                cachedAudioClipIndex = clipIndex;
                AudioClip clip = Resources.Load(audio_names[clipIndex]) as AudioClip;
                if (clip != null)
                {
                    PlaySound(clip, loop);
                }
            }
        }
    }

    /// <summary>
    /// Returns null for an index outside audio_names.
    /// </summary>
    public AudioClip loadAudioClip(int clipIndex)
    {
        if (clipIndex >= 0 && clipIndex < audio_names.Length)
        {
            AudioClip clip = Resources.Load(audio_names[clipIndex]) as AudioClip;
            return clip;
        }
        return null;
    }

    /// <summary>
    /// Starts at volume 0 and fades to 1 over 3 seconds. Any tween already on this object is
    /// destroyed at once, so its finish callback, such as StopSoundImmediate from a fade-out, never
    /// fires. The new tween calls removeTweenVolume when done.
    /// </summary>
    private void PlaySound(AudioClip clip, bool loop)
    {
        if (GameCache.playAduio)
        {
            PlaySound(clip, 1f, 0f, loop);
            TweenVolume tween = gameObject.GetComponent<TweenVolume>();
            if (tween != null)
            {
                DestroyImmediate(tween);
            }
            tween = gameObject.AddComponent<TweenVolume>();
            tween.from = 0;
            tween.to = 1;
            tween.duration = 3f;
            tween.eventReceiver = gameObject;
            tween.callWhenFinished = "removeTweenVolume";
            tween.Play(true);
        }
    }

    /// <summary>
    /// The last clip and loop flag are kept for replayAudio, even when audio is off.
    /// </summary>
    private AudioClip mAudioClip;
    private bool mLoop;
    /*
	 * Play per background music effect
	 */
    public void PlaySound(AudioClip clip, float pitch, float volume, bool loop)
    {
        mAudioClip = clip;
        mLoop = loop;
        if (GameCache.playAduio)
        {
            // Adds an AudioSource to the listener's object when it has none.
            AudioSource source = audioListener.audio;
            if (source == null)
            {
                source = audioListener.gameObject.AddComponent<AudioSource>();
            }
            source.pitch = pitch;
            source.loop = loop;
            source.clip = clip;
            source.volume = volume;
            source.enabled = true;
            source.Play();
            mIsPlayAudio = true;
        }
    }

    /*
	 * Stop background music effect and restore volume to 0
	 */
    public void StopSound()
    {
        // Clears the queued index and fades the volume from 1 to 0 over 1.5 seconds;
        // StopSoundImmediate runs when the fade finishes.
        cachedAudioClipIndex = -1;
        TweenVolume tween = gameObject.GetComponent<TweenVolume>();
        if (tween != null)
        {
            DestroyImmediate(tween);
        }
        tween = gameObject.AddComponent<TweenVolume>();
        tween.duration = 1.5f;
        tween.from = 1;
        tween.to = 0;
        tween.eventReceiver = gameObject;
        tween.callWhenFinished = "StopSoundImmediate";
        tween.Play(true);
    }

    /*
	 * Stop background music effect directly
	 * Invoked by tween component
	 */
    public void StopSoundImmediate()
    {
        // Stops and clears the source, then starts any clip queued by PlaySound(int, bool) during
        // the fade.
        AudioSource source = audioListener.audio;
        if (source == null)
        {
            source = audioListener.gameObject.AddComponent<AudioSource>();
        }
        source.clip = null;
        source.Stop();
        mIsPlayAudio = false;
        if (cachedAudioClipIndex != -1)
        {
            PlaySound(cachedAudioClipIndex, cachedAudioLoop);
        }
    }

    /// <summary>
    /// Plays the last clip again with the 3-second fade-in, and only when audio is enabled.
    /// </summary>
    public void replayAudio()
    {
        if (mAudioClip != null)
        {
            PlaySound(mAudioClip, mLoop);
        }
    }

    /// <summary>
    /// Stops at once with no fade and leaves any queued index in place.
    /// </summary>
    public void stopAudio()
    {
        AudioSource source = audioListener.audio;
        if (source == null)
        {
            source = audioListener.gameObject.AddComponent<AudioSource>();
        }
        source.Stop();
        mIsPlayAudio = false;
    }

    /*
	 * Remove background music tween
	 * Invoked by tween component
	 */
    private void removeTweenVolume()
    {
        // Called by the fade-in tween when it finishes.
        TweenVolume tween = gameObject.GetComponent<TweenVolume>();
        if (tween)
        {
            DestroyImmediate(tween);
        }
    }

    /// <summary>
    /// Each UI camera gets depth equal to its layer's LAYER_NAMES index times 4, for example 60 for
    /// "Loading" (index 15); the argument is not consulted.
    /// </summary>
    private void setCameraDepth(GameObject sceneRoot)
    {
        List<UICamera> list = UICamera.CameraList;
        if (list != null)
        {
            foreach (UICamera cam in list)
            {
                cam.camera.depth = getLayerIndex(cam.gameObject.layer) * 4;
            }
        }
    }

    /// <summary>
    /// Returns the first matching position, or 0 for an unknown layer, the same value as
    /// "Game-Drag".
    /// </summary>
    private int getLayerIndex(int layer)
    {
        for (int i = 0; i < LAYERS.Length; i++)
        {
            if (layer == LAYERS[i])
            {
                return i;
            }
        }
        return 0;
    }
    /// <summary>
    /// Shows the given tip, or the default tip text, through the message dialog.
    /// </summary>
    public void LockFunction(string tips = "功能未开放")
    {
        AddTips(tips);
    }
    public void AddTips(string str)
    {
        com.think.manager.dialog.DialogManager.instance.OpenMessage(str, null);
    }

    public void GetTaskGuide(string QuestTarget)
    {
        GetTaskGuide(QuestTarget, true);
    }
    /// <summary>
    /// QuestTarget holds '#'-separated integers, the first being a scene id. "60031#3#7" caches
    /// [60031, 3, 7], opens the material view with MapId 3 and returns before OnFunction. "60010#5"
    /// caches [60010, 5], and a lone id caches null. Scenes 60071 and 60501 send requests instead
    /// of loading. Ids below 60001 wait behind a style-0 overlay when isAddLoading is set, and
    /// int.Parse throws on non-numeric parts.
    /// </summary>
    public void GetTaskGuide(string QuestTarget, bool isAddLoading)
    {
        string[] splitStr = QuestTarget.Split('#');
        int sceneId = int.Parse(splitStr[0]);
        int len = splitStr.Length;
        if (len > 1)
        {
            if (sceneId == 60031)
            {
                int mapId = int.Parse(splitStr[1]);
                GameCache.cachedSceneInfoFromTask = new int[3];
                GameCache.cachedSceneInfoFromTask[0] = sceneId;
                GameCache.cachedSceneInfoFromTask[1] = mapId;
                // A missing or bad third part for 60031 is swallowed and leaves the slot at 0.
                try
                {
                    GameCache.cachedSceneInfoFromTask[2] = int.Parse(splitStr[2]);
                }
                catch (Exception) { }
                MaterialCollectionViewScript scene = Instance.loadScene<MaterialCollectionViewScript>(60031);
                scene.MapId = mapId;
                return;
            }
            else
            {
                GameCache.cachedSceneInfoFromTask = new int[len];
                for (int i = 0; i < len; i++)
                {
                    GameCache.cachedSceneInfoFromTask[i] = int.Parse(splitStr[i]);
                }
            }
        }
        else
        {
            GameCache.cachedSceneInfoFromTask = null;
        }
        FunctionManager.instance.OnFunction(sceneId);
        switch (sceneId)
        {
            case 60071:
                RequestFactory.SendThroughDungeonRequest(1, 20000, 0, 0);
                break;
            case 60501:
                RequestFactory.sendBloodyBattleRequest(1);
                break;
            default:
                {
                    if (isAddLoading && sceneId < 60001)
                    {
                        AddLockScene(sceneId, (byte)0);
                    }
                    else
                    {
                        this.loadScene(sceneId);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// The duplicate-id check runs only once the dictionary exists. Type 0 or 1 uses prefab 7002,
    /// type 2 uses 7003, and type 3 uses 7117 scaled by an extra 0.6, so a scale of 1.5 gives 0.9.
    /// Other types add a null entry. With a positive duration, the highlight is asked to close
    /// itself after that time.
    /// </summary>
    public void createHighLight(int hightLightId, Transform t, byte hightLightType = 1, byte hightLightBoundsType = 0, float duration = 0, float scale = 1)
    {
        if (hightLights == null)
        {
            hightLights = new Dictionary<int, AbstractHightLight>();
        }
        else
        {
            if (hightLights.ContainsKey(hightLightId))
            {
                return;
            }
        }
        AbstractHightLight tmpLight = null;
        if (hightLightType < 2)
        {
            GameObject go = Utils.getInst(t.gameObject, PrefabComponentManager.instance.GetPrefabComponent(7002));
            go.transform.localScale *= scale;
            tmpLight = go.GetComponent<GuideHightLight>();
            if (duration > 0)
            {
                tmpLight.close(duration, hightLightId, gameObject);
            }
            tmpLight.create(t, hightLightBoundsType);
        }
        else if (hightLightType == 2)
        {
            GameObject go = Utils.getInst(t.gameObject, PrefabComponentManager.instance.GetPrefabComponent(7003));
            go.transform.localScale *= scale;
            tmpLight = go.GetComponent<GuideHightLightCircle>();
            if (duration > 0)
            {
                tmpLight.close(duration, hightLightId, gameObject);
            }
            tmpLight.create(t, hightLightBoundsType);
        }
        else if (hightLightType == 3)
        {
            GameObject go = Utils.getInst(t.gameObject, PrefabComponentManager.instance.GetPrefabComponent(7117));
            go.transform.localScale *= scale * 0.6f;
            tmpLight = go.GetComponent<GuideHightLightCircle>();
            if (duration > 0)
            {
                tmpLight.close(duration, hightLightId, gameObject);
            }
            tmpLight.create(t, hightLightBoundsType);
        }
        hightLights.Add(hightLightId, tmpLight);
        if (duration > 0)
        {
            this.Invoke("closeHightLight", duration);
        }
    }

    /// <summary>
    /// Removes and destroys the highlight only if the entry exists and its component is still
    /// alive; the dictionary itself is kept even when empty.
    /// </summary>
    public void closeHightLight(int hightLightId)
    {
        AbstractHightLight hl;
        if (hightLights != null)
        {
            if (hightLights.TryGetValue(hightLightId, out hl) && hl)
            {
                hightLights.Remove(hightLightId);
                if (hl.gameObject != null)
                {
                    Destroy(hl.gameObject);
                }
            }
        }
    }
    /// <summary>
    /// Removes by the highlight's own Id and resets the dictionary to null when empty, so the next
    /// createHighLight rebuilds it.
    /// </summary>
    private void closeHightLight(AbstractHightLight ahl)
    {
        if (hightLights != null)
        {
            hightLights.Remove(ahl.Id);
            if (hightLights.Count == 0)
            {
                hightLights = null;
            }
        }
    }

    /// <summary>
    /// Calls the Java method listInstalledPackage on the current Unity activity; a Java exception
    /// is logged. The using blocks release the JNI references.
    /// </summary>
    public void listApp()
    {
        using (AndroidJavaClass jcla = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jobj = jcla.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                try
                {
                    jobj.Call("listInstalledPackage");
                }
                catch (Exception e)
                {

                    Logger.Error(e.Message);
                }
            }
        }
    }
    /// <summary>
    /// Keeps at most the first 1000 characters; a 1500-character message is cut to 1000.
    /// </summary>
    private void callbackAndroid(string message)
    {
        if (message.Length <= 1000)
        {
            GameCache.installedapp = message;
        }
        else
        {
            GameCache.installedapp = message.Substring(0, 1000);
        }
    }

    /// <summary>
    /// Socket error and timeout notifications take no action here; only NS_Reset reacts.
    /// </summary>
    public void NS_ErrorConnect()
    {
    }

    public void NS_ErrorReceive()
    {
    }

    public void NS_ErrorSend()
    {
    }

    /// <summary>
    /// ReLoginKey matches the name of the private ReLogin method below.
    /// </summary>
    public void NS_Reset()
    {
        DialogManager.instance.OpenDialog(GameCache.message, gameObject, ReLoginKey, string.Empty, true);
    }
    private const string ReLoginKey = "ReLogin";

    /// <summary>
    /// Polls the socket timeout every 5 seconds after a 1-second delay; the IsInvoking guard
    /// prevents a second repeating invoke.
    /// </summary>
    public void NS_StartTick()
    {
        if (!IsInvoking("checkNetState"))
        {
            this.InvokeRepeating("checkNetState", 1.0f, 5.0f);
        }
    }

    public void NS_StopTick()
    {
        if (IsInvoking("checkNetState"))
        {
            this.CancelInvoke("checkNetState");
        }
    }
    private void checkNetState()
    {
        SocketClient.instance.checkTimeout();
    }

    public void NS_TimeOutConnect()
    {
    }

    public void NS_TimeOutReceive()
    {
    }

    public void NS_TimeOutSend()
    {
    }

    private void ReLogin()
    {
        // Clears the queue and the socket first, then the player caches, then scenes 50113 and
        // 50124, and closes an existing login view. Loading 50101 clears the history and destroys
        // every remaining cached scene.
        QueueCache.instance.reset();
        SocketClient.instance.Disconnect();
        Instance.Release();
        Instance.RemoveScene(50113); Instance.RemoveSceneId(50113);
        Instance.RemoveScene(50124); Instance.RemoveSceneId(50124);
        if (LoginViewScript.Exists)
        {
            LoginViewScript.Instance.OnBack();
        }
        Instance.loadScene<LoginViewScript>(50101);
    }

    public void handleGuide(int guideId)
    {
        // Records the latest guide id reported by GuideManager.
        GameCache.lastestGuideId = guideId;
    }

    /// <summary>
    /// Same PayType mapping as loadScene's pay redirect. Type 10 loads 60080, which passes through
    /// that redirect unchanged, while type 20 goes straight to 60201.
    /// </summary>
    public void Recharge()
    {
        switch (GameInfo.instance.PayType)
        {
            case 0:
                this.AddTips("功能未开放");
                break;
            case 10:
                SceneManager.Instance.loadScene(60080);
                break;
            case 20:
                if (RuleManager.instance.openPay)
                {
                    SceneManager.Instance.loadScene(60201);
                }
                else
                {
                    this.AddTips("功能未开放");
                }
                break;
            case 30:
                if (RuleManager.instance.openPay)
                {
                    AndroidGameSdk.pay(0, Utils.createTradeNo(), 0);
                }
                else
                {
                    this.AddTips("功能未开放");
                }
                break;
            default:
                break;
        }
    }

    public void UserCenter(int uiType = 1001)
    {
        // Opens the SDK user-center screen only when the game info enables it.
        if (GameInfo.instance.UserCenter)
        {
            AndroidGameSdk.enterUI(uiType, null, null);
        }
    }

    public void LoadExitView()
    {
        // In game, the count from qiao_dao_num is compared with adviserQianDaoCount of the last
        // ExitConfig entry. For example, 5 against 7 counts as below. With a MorrowAward, scene
        // 60103 opens with the response, adding the tip config only when below. Without one, 60102
        // opens with the config when below, else 60101. Outside the game, 60101 opens.
        if (GameCache.IsInGame)
        {
            int adviserDays = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.qiao_dao_num));
            string exitConfigText = Instance.versionController.loadText("ExitConfig");
            ExitAdviserTipConfig exitTip = JsonMapper.ToObject<ExitAdviserTipConfig>(exitConfigText);
            if (GameCache.MorrowAward != null)
            {
                ExitViewScript esv = this.loadScene<ExitViewScript>(60103);
                if (esv != null)
                {
                    if (adviserDays < exitTip.adviserTipConfigs[exitTip.adviserTipConfigs.Count - 1].adviserQianDaoCount)
                    {
                        esv.setExitConfig(exitTip, adviserDays);
                    }
                    esv.Response = GameCache.MorrowAward;
                }
            }
            else
            {
                if (adviserDays < exitTip.adviserTipConfigs[exitTip.adviserTipConfigs.Count - 1].adviserQianDaoCount)
                {
                    ExitViewScript esv = this.loadScene<ExitViewScript>(60102);
                    if (esv != null)
                    {
                        esv.setExitConfig(exitTip, adviserDays);
                    }
                }
                else
                {
                    Instance.loadScene(60101);
                }
            }
        }
        else
        {
            Instance.loadScene(60101);
        }
    }

    public void processFightResponse()
    {
        // When fight scene 50127 is loaded, a response matching bloodBattleFightLogId clears that
        // id and only shows the fight overlay. Any other response shows the overlay only when it
        // is the last one, and is always handed to the view.
        Pve3FightView view = Instance.getSceneViewer<Pve3FightView>(50127);
        if (view != null)
        {
            if (GameCache.bloodBattleFightLogId == GameCache.fightResp.Id)
            {
                GameCache.bloodBattleFightLogId = 0;
                loadFightScene();
            }
            else
            {
                if (GameCache.fightResp.IsLast)
                {
                    loadFightScene();
                }
                view.FightResponse = GameCache.fightResp;
            }
        }
        else
        {
            // Without scene 50127, the overlay always shows. On success, the general is marked on
            // dungeon map 60220 or on level 60006, which also closes its task target, and on hero
            // level 60022 when loaded.
            loadFightScene();
            if (GameCache.fightResp.IsSucc)
            {
                if (GameCache.IsNewDungeon)
                {
                    DungeonMapViewScript scene = Instance.getSceneViewer<DungeonMapViewScript>(60220);
                    if (scene)
                    {
                        scene.SetDungeonGeneralIsSucc(GameCache.fightResp.General_id);
                    }
                }
                else
                {
                    NormalLevelView scene = Instance.getSceneViewer<NormalLevelView>(60006);
                    if (scene)
                    {
                        scene.SetDungeonGeneralIsSucc(GameCache.fightResp.General_id);
                        scene.CloseTaskTarger();
                    }
                }
                HerolLevelView heroScene = instance.getSceneViewer<HerolLevelView>(60022);
                if (heroScene)
                {
                    heroScene.SetSussId = GameCache.fightResp.General_id;
                }
            }
        }
    }

    /// <summary>
    /// A style-9 overlay waiting for scene 50106; while it is current, loadLoadingScene ignores
    /// other lock requests.
    /// </summary>
    public void loadFightScene()
    {
        com.think.data.cache.lockscene.LockSceneItem lsi = new com.think.data.cache.lockscene.LockSceneItem();
        lsi.SceneId = 50106;
        lsi.Style = 9;
        AddLockScene(lsi);
    }
    public void Release()
    {
        // Clears the per-player caches; ReLogin runs this before returning to the login scene.
        com.think.manager.activite_Server.ActiviteManager.instance.clear();
        PlayerManager.instance.Clear();
        com.think.data.cache.general.GeneralManager.instance.Clear();
        com.think.data.cache.package.PackageManager.instance.Clear();
        com.think.data.cache.task.TaskManager.instance.Clear();
        com.think.data.cache.friend.FriendManager.instance.Clear();
        com.think.manager.chat.ChatManager.instance.Clear();
        com.think.data.cache.cd.CDTimeManager.instance.Clear();
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // On resume with a live connection, the timeout check runs at once instead of waiting for
        // the next 5-second tick.
        if (!pauseStatus && SocketClient.instance.IsConnected)
        {
            checkNetState();
        }
    }
}
