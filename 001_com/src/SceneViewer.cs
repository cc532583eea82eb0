/*
 * Base behaviour for a UI screen: on Awake it builds the configured sub-component prefabs under
 * their parents, reusing cached instances for keep-type components, and on Start it points its
 * tweener's finish callback at itself and registers with the data managers whose updater
 * interfaces the subclass implements. Disable and enable unregister and re-register those
 * listeners. Back and revert play the tweener in reverse; when it finishes, or at once when there
 * is no tweener, the scene id is removed and _OnDestroy runs, with a flag set so Unity's later
 * OnDestroy does not run it again. Setting SceneId passes the id to every component and chooses
 * the navigation pane index. The class also queues tip messages onto registered tip positions and
 * shows server hints one at a time, half a second apart.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.data.prefab;
using com.think.data.switchScene;
using com.think.data.cache.package;
using com.think.data.cache.task;
using com.think.data.cache.general;
using com.think.data.cache.cd;
using com.think.data.cache;
using com.think.messages;

public abstract class SceneViewer : MonoBehaviour
{
	public static readonly string EndTipFunctionName = "OnEndTip";
	
	public SceneManager SceneManager { get; set; }

	private int sceneId;
	/// <summary>
	/// The setter calls setSceneId, which only reaches components built by initComponent in Awake;
	/// an assignment before Awake finds no components and no framework, so nothing is passed on.
	/// </summary>
	public int SceneId {
		get { return sceneId; }
		set {
			sceneId = value;
			setSceneId();
		}
	}
	
	public bool IsFullScreen = false;
	public bool IsExcept = false;
	
	/// <summary>
	/// Parallel to ComponentParents: the prefab for ComponentIds[i] is instantiated under
	/// ComponentParents[i], and an id of 0 leaves slot i empty.
	/// </summary>
	public int[] ComponentIds;	
	public UnityEngine.Transform[] ComponentParents;
	public ConfigItem Config { get; set; }
	public bool callHide =false;
	public GameObject[] hideGameObjects;
	
	protected ComponentViewer[] components;
	public GameObject background;

	/// <summary>
	/// Set by OnScaleBackward and OnScaleRevert once they have run _OnDestroy themselves, so
	/// OnDestroy skips the second call.
	/// </summary>
	private bool isCallOnBack = false;
	/// <summary>
	/// Unity calls OnEnable before Start on the first activation; this flag keeps _OnEable from
	/// registering listeners before _OnStart does the first registration.
	/// </summary>
	private bool isStarted = false;

	private Camera mCamera;
	/// <summary>
	/// Looks up the NGUI camera for this object's layer on first use and caches it; if the lookup
	/// gives null, it is retried on the next get.
	/// </summary>
	public Camera CurrentCamera
	{
		get {
			if (mCamera == null)
			{
				mCamera = NGUITools.FindCameraForLayer(gameObject.layer);
			}
			return mCamera;
		}
	}

	/// <summary>
	/// 按照tip的index记录tip位置列表
	/// </summary>
	protected List<TipItemPosition> tipItemPositions;

	/// <summary>
	/// 需要播放的tip消息列表
	/// </summary>
	protected List<TipScript.TipMessage> tipMessages;

	protected List<com.think.messages.UIHintResponse> __listHit;
	protected UnityEngine.Object mPrfabsBoxTips;

	private void Awake()
	{
		Logger.Info("SceneView:::::::Awake:::"+gameObject+" / " + Time.time);
		// Runs first so the components exist before the ResolutionAdapter is added and before any
		// SceneId assignment reaches them.
		_OnAwake();
		ResolutionAdapter adapter = GetComponent<ResolutionAdapter>();
		if (adapter == null)
		{
			gameObject.AddComponent<ResolutionAdapter>();
		}
	}

	private void Start()
	{
		Logger.Log("SceneView:::::::Start::::::::::::::::::::::::"+gameObject+" / " + Time.time);
		_OnStart();
		isStarted = true;
		
		MyTool.SendLog(gameObject.name);
	}

	private void OnDestroy()
	{
		Logger.Info("SceneView:::::::OnDestroy::::::::::::::::::::::::"+Time.time+" / "+this + " / isCallOnBack:" + isCallOnBack);
		if(!this.isCallOnBack)
		{
			_OnDestroy();
		}
	}

	void OnEnable()
	{
		_OnEable();
	}

	void OnDisable()
	{
		_OnDisable();
	}

	/// <summary>
	/// 点击回退按钮调用方法
	/// </summary>
	public virtual void OnBack()
	{
		GuideViewScript guideScript = gameObject.GetComponentInChildren<GuideViewScript>();
		if(guideScript != null)
		{
			SceneManager.Instance.AddTips("尚有未完成的指引");
			return;
		}


		UITweener tweener = gameObject.GetComponent<UITweener>();
		if(tweener != null)
		{
			FrameWorkViewScript framework = GetComponentView<FrameWorkViewScript>();
			if(framework!=null){
				Utils.SetActive (framework.gameObject, false);
			}else if(background != null){
				Utils.SetActive(background, false);
			}
			tweener.callWhenFinished ="OnScaleBackward";
			tweener.Play(false);
		}else{
			OnScaleBackward();
		}
	}

	/// <summary>
	/// 点击回退按钮调用方法
	/// </summary>
	public virtual void OnRevert()
	{
		UITweener tweener = gameObject.GetComponent<UITweener>();
		if(tweener != null)
		{
			FrameWorkViewScript framework = GetComponentView<FrameWorkViewScript>();
			if(framework!=null){
				Utils.SetActive (framework.gameObject, false);
			}else if(background != null){
				Utils.SetActive(background, false);
			}
			tweener.callWhenFinished ="OnScaleRevert";
			tweener.Play(false);
		}else{
			OnScaleRevert();
		}
	}

	public virtual void OnHelp()
	{
		SceneItem item = SceneSwitchManager.instance.GetSceneItem(sceneId);
		// The help viewer opens only when the scene item exists and its Help text is non-empty.
		if(item != null && !string.IsNullOrEmpty(item.Help))
		{
			HelpViewer viewer = SceneManager.loadScene<HelpViewer>(60054);
			viewer.ParentView = this;
			viewer.HelpText = item.Help;
		}
	}

	protected virtual void _OnAwake()
	{
		initComponent();
	}

	protected virtual void _OnStart()
	{
		// Makes the forward tween end in OnScaleForward, which shows the background again after
		// the opening animation.
		UITweener tweener = gameObject.GetComponent<UITweener>();
		if(tweener != null)
		{
			tweener.eventReceiver = this.gameObject;
			tweener.callWhenFinished = "OnScaleForward";
		}
		registUpdateListener();
	}

	protected virtual void _OnEable()
	{
		if(isStarted)
		{
			registUpdateListener();
		}
	}

	protected virtual void _OnDisable()
	{
		unregistUpdateListener();
	}
	
	/// <summary>
	/// Removes this scene from SceneManager; an override that does not call base leaves the scene
	/// registered.
	/// </summary>
	protected virtual void _OnDestroy()
	{
		SceneManager.Instance.RemoveScene(SceneId);
	}

	public virtual void _OnReset()
	{
		Logger.Log("SceneView::::OnReset::" + this.gameObject+Time.time);
		setFocus();
	}

	/// <summary>
	/// 设置界面id;
	/// </summary>
	protected virtual void setSceneId(){
		if(components != null)
		{
			foreach(ComponentViewer com in components)
			{
				if(com != null)
				{
					com.SceneId = sceneId;
				}
			}
		}
		
		FrameWorkViewScript framework = GetComponentView<FrameWorkViewScript>();
		if(framework)
		{
			if(GameCache.cachedSceneInfoFromTask!=null){
				if(GameCache.cachedSceneInfoFromTask[0]==SceneId){
					if(GameCache.cachedSceneInfoFromTask.Length > 1){
						framework.SetNavipaneIndex(GameCache.cachedSceneInfoFromTask[1]);
					}
					else{
						framework.SetNavipaneIndex(0);
					}
				}
			}else{
				// TryGetValue leaves index at 0 when the scene has no stored entry, so such scenes
				// get pane 0.
				byte index = 0;
				if(GameCache.SceneNavipaneIndexs.TryGetValue(SceneId, out index))
				{
					framework.SetNavipaneIndex(index);
				}
				
				framework.SetNavipaneIndex(index);
			}
		}
	}
	
	
	/// <summary>
	/// 缓存一些自定义组件
	/// </summary>
	public void keepComponent()
	{
		if(components != null)
		{
			foreach(ComponentViewer com in components)
			{
				if(com!=null && com.IsKeep)//是否为可缓存以便重复利用的
				{
					com.transform.parent = SceneManager.Instance.cachedComponentParent;
					Utils.SetActive(com.gameObject, false);
				}
			}
		}
	}

	/// <summary>
	/// 初始化自定义组件
	/// </summary>
	private void initComponent()
	{
		if(ComponentIds != null && ComponentParents != null && ComponentParents.Length > 0 && ComponentIds.Length > 0)
		{
			int length = ComponentParents.Length;
			components = new ComponentViewer[length];
			for(int i=0;i<length;i++)
			{
				if(ComponentIds[i] != 0)
				{
					ComponentViewer viewer = null;
					PrefabComponentManager.ComponentConfigItem item = PrefabComponentManager.instance.GetPrefabComponentConfig(ComponentIds[i]);
					if(item != null)
					{
						if(item.Keep == 1)
						{
							GameObject gameObject = null;
							// A cached entry whose object is null leaves viewer null, so that slot
							// stays empty.
							if(SceneManager.Instance.CachedComponents.TryGetValue(ComponentIds[i], out gameObject)){
								if(gameObject != null)
								{
									Utils.SetActive(gameObject, true);
									gameObject.transform.parent = ComponentParents[i];
									// The reused object takes its new parent's layer, so it
									// matches the camera that serves that layer.
									if(gameObject.layer != ComponentParents[i].gameObject.layer)
									{
										NGUITools.SetLayer(gameObject, ComponentParents[i].gameObject.layer);
									}
									// Resets the local position and scale so a reused instance
									// sits like a fresh one under its new parent.
									gameObject.transform.localPosition = Vector3.zero;
									gameObject.transform.localScale = Vector3.one;
									viewer = gameObject.GetComponent<ComponentViewer>();
								}
							}else{
								gameObject = Utils.getInst(ComponentParents[i].gameObject, Resources.Load(item.Path));
								// The first screen to build a keep component stores it, so later
								// screens with the same id reuse this instance.
								SceneManager.Instance.CachedComponents.Add(ComponentIds[i], gameObject);
								viewer = gameObject.GetComponent<ComponentViewer>();
							}
							
							
							if(viewer != null)
							{
								viewer.IsKeep = true;
							}
						}else{
							GameObject obj = Utils.getInst(ComponentParents[i].gameObject, Resources.Load(item.Path));
							viewer = obj.GetComponent<ComponentViewer>();
						}

					}
					if(viewer != null)
					{
						viewer.ParentViewer = this;
						components[i] = viewer;
					}
				}
			}
		}
	}
	
	private void OnScaleForward()
	{
		FrameWorkViewScript framework = GetComponentView<FrameWorkViewScript>();
		if(framework != null){
			Utils.SetActive(framework.background.gameObject, true);
		}else if(background != null){
			Utils.SetActive(background, true);
		}
	}
	
	private void OnScaleBackward()
	{
		// The flag is set before _OnDestroy so the OnDestroy that follows does not remove the
		// scene a second time.
		SceneManager.RemoveSceneId(sceneId);
		isCallOnBack = true;
		_OnDestroy();
	}

	private void OnScaleRevert()
	{
		SceneManager.RemoveSceneId(sceneId);
		
		isCallOnBack = true;
		_OnDestroy();
		SceneManager.Instance.revertScene();
	}
	
	protected virtual void OnAnimation()
	{

	}

	/// <summary>
	/// Checks the implemented interfaces by full name at runtime and registers with every manager
	/// whose updater interface this type implements, so a subclass implementing several is
	/// registered with each.
	/// </summary>
	protected virtual void registUpdateListener()
	{
		if(GetType().GetInterface("com.think.data.cache.package.IPackageUpdater") != null)
		{
			PackageManager.instance.regist(this as IPackageUpdater);
		}
		if(GetType().GetInterface("com.think.data.cache.task.ITaskUpdater") != null)
		{
			TaskManager.instance.regist(this as ITaskUpdater);
		}
		if(GetType().GetInterface("com.think.data.cache.general.IGeneralUpdater") != null)
		{
			GeneralManager.instance.regist(this as IGeneralUpdater);
		}
		if(GetType().GetInterface("com.think.data.cache.cd.ICDUpdater") != null)
		{
			CDTimeManager.instance.regist(this as ICDUpdater);
		}
	}

	protected virtual void unregistUpdateListener()
	{
		if(GetType().GetInterface("com.think.data.cache.package.IPackageUpdater") != null)
		{
			PackageManager.instance.unregist(this as IPackageUpdater);
		}
		if(GetType().GetInterface("com.think.data.cache.task.ITaskUpdater") != null)
		{
			TaskManager.instance.unregist(this as ITaskUpdater);
		}
		if(GetType().GetInterface("com.think.data.cache.general.IGeneralUpdater") != null)
		{
			GeneralManager.instance.unregist(this as IGeneralUpdater);
		}
		if(GetType().GetInterface("com.think.data.cache.cd.ICDUpdater") != null)
		{
			CDTimeManager.instance.unregist(this as ICDUpdater);
		}
	}

	/// <summary>
	/// 设置UICamera获取触控的焦点
	/// </summary>
	public virtual void setFocus()
	{
		Logger.Log("SceneViewer:::setFocus::::" + gameObject + " /  " + UnityEngine.Time.time);
		// With exactly one UICamera the focus goes to this object. With several, or none, the
		// focus is cleared and each camera's event mask is set to its own layer alone; for
		// example, layer 9 gives 2^9 = 512.
		UICamera[] cameras = gameObject.GetComponentsInChildren<UICamera>();
		if(cameras != null)
		{
			if(cameras.Length == 1)
			{
				CameraMaskControl.SetFocus(gameObject);
			}else
			{
				CameraMaskControl.SetFocus(null);
				foreach(UICamera cam in cameras)
				{
					cam.eventReceiverMask.value = (int)(Math.Pow(2, cam.gameObject.layer));	
				}
			}
		}
	}

	/// <summary>
	/// 统一设置sceneWindow里的所有cmaera响应controller和focus
	/// </summary>
	/// <param name='isFocus'>
	/// Is focus.
	/// </param>
	public virtual void setFocus(bool isFocus)
	{
		
	}

	/// <summary>
	/// 隐藏prefabs
	/// </summary>
	public virtual void hideGameObject()
	{
		if(hideGameObjects != null)
		{
			//active child gameobject
			foreach(GameObject obj in hideGameObjects)
			{
				Utils.SetActive(obj, false);
			}
		}
	}

	/// <summary>
	/// 显示被隐藏的prefabs
	/// </summary>
	public virtual void showGameObject()
	{
		if(hideGameObjects != null)
		{
			//active child gameobject
			foreach(GameObject obj in hideGameObjects)
			{
				Utils.SetActive(obj, true);
			}
		}
	}

	/// <summary>
	/// 获取自定义AddComponentWithPrefab方法创建的Component组件
	/// </summary>
	public T GetComponentView<T>() where T : ComponentViewer
	{
		if(components != null)
		{
			foreach(ComponentViewer cv in components)
			{
				if(cv != null && cv.GetType() == typeof(T))
				{
					return cv as T;
				}
			}
		}
		return default(T);
	}

	/// <summary>
	/// 创建自定义组件,
	/// </summary>
	/// <returns>
	/// The component with prefab.
	/// </returns>
	/// <param name='id'>
	/// Identifier.
	/// </param>
	/// <param name='parent'>
	/// Parent.
	/// </param>
	protected T AddComponent<T>(GameObject parent, int id) where T: Component
	{
		GameObject go = Utils.getInst(parent, PrefabComponentManager.instance.GetPrefabComponent(id));
		return go.GetComponent(typeof(T)) as T;
	}

	/// <summary>
	/// 重写该方法改变Tab变换后的scroll位置
	/// </summary>
	/// <param name="index"></param>
	protected virtual void OnSwitch(int index)
	{
	}

	/// <summary>
	/// 替代labelTip使用
	/// 添加tip,可重复添加消息
	/// </summary>
	/// <param name='tip'>
	/// Tip.
	/// </param>
	public void registTipItem(TipItemPosition tip)
	{
		if(tipItemPositions == null)
		{
			tipItemPositions = new List<TipItemPosition>();
		}
		tipItemPositions.Add(tip);
	}
	
	/// <summary>
	///  替代labelTip使用
	///  添加tip,可重复添加消息
	///  重载接口
	/// </summary>
	/// <param name="message"></param>
	/// <param name="index"></param>
	public void appendTip(string message, int index)
	{
		TipScript.TipMessage msg = new TipScript.TipMessage();
		msg.label = message;
		msg.index = index;
		appendTip(msg);
	}
	
	/// <summary>
	/// 替代labelTip使用
	/// 添加tip,可重复添加消息
	/// </summary>
	/// <param name='message'>
	/// Message.
	/// </param>
	public void appendTip(TipScript.TipMessage message)
	{
		if(tipMessages == null)
		{
			tipMessages = new List<TipScript.TipMessage>();
		}
		
		if(!tipMessages.Contains(message))
		{
			tipMessages.Add(message);
		}
		
		activeTip();
	}
	
	/// <summary>
	/// 激活可用的tip
	/// </summary>
	private void activeTip()
	{
		if(tipMessages != null && tipMessages.Count > 0 && tipItemPositions != null && tipItemPositions.Count > 0)
		{
			TipScript.TipMessage tip = tipMessages[0];
			if(activeTip(tip))
			{
				tipMessages.RemoveAt(0);
			}
		}
	}
	
	/// <summary>
	/// 找到空闲的tip播放
	/// </summary>
	/// <returns>
	/// The tip.
	/// </returns>
	/// <param name='message'>
	/// Message.
	/// </param>
	private bool activeTip(TipScript.TipMessage message)
	{
		foreach(TipItemPosition tip in tipItemPositions)
		{
			if(tip.IsFree && tip.index == message.index)
			{
				tip.Message = message;
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	///  替代labelTip使用
	///  播放下一个tooltip
	/// </summary>
	public void EndTip()
	{
		activeTip();
	}
	
	/// <summary>
	/// 修改来自后台的状态消息
	/// </summary>
	public com.think.messages.UIHintListResponse ResponseHint{
		set{
			SetViewTips(value);
		}
	}
	/// <summary>
	/// The first response's list becomes the queue itself, and later responses are appended to it;
	/// draining then starts through AddViewHitTips.
	/// </summary>
	protected virtual void SetViewTips(com.think.messages.UIHintListResponse response)
	{
		if (__listHit==null){
			this.__listHit=response.UiHintList;
		}else{
			foreach(com.think.messages.UIHintResponse hint in response.UiHintList){
				__listHit.Add(hint);
			}
		}
		AddViewHitTips();
	}
	
	protected virtual void AddViewHitTips()
	{
		AddViewTips(gameObject);
	}
	
	/// <summary>
	/// 添加队列提示
	/// </summary>
	protected void AddViewTips(GameObject mParnt)
	{
		if (__listHit!=null && __listHit.Count>0){
			AddViewTip(Param.OTHER_Tip2,mParnt,__listHit[0].WarningContent);
			__listHit.RemoveAt(0);
			Invoke("AddViewHitTips", 0.5f);
		}else{
			EndViewTips();
		}
	}
	
	/// <summary>
	/// 添加提示
	/// </summary>
	/// <param name="prefabsId"></param>
	public void AddViewTip(int prefabsId,GameObject mParnt, string msg)
	{
		// The first prefab loaded is kept in mPrfabsBoxTips and reused by later calls whatever
		// prefabsId they pass.
		if(mPrfabsBoxTips==null)
		{
			mPrfabsBoxTips=PrefabComponentManager.instance.GetPrefabComponent(prefabsId);
		}
		if (mPrfabsBoxTips!=null){
			GameObject tip = Utils.getInst(mParnt, mPrfabsBoxTips);
			Utils.SetActive(tip,true);
			MoveUpAlphaTip mtip= tip.GetComponent<MoveUpAlphaTip>();
			if(mtip!=null){
				mtip.Msg=msg;
			}
		}
	}
	
	
	protected virtual void AddViewTip(int prefabsId, GameObject mParnt, com.think.messages.UIHintResponse response)
	{
		AddViewTip2(prefabsId, mParnt,response.WarningContent);
	}
	
	public void AddViewTip2(int prefabsId, GameObject mParnt, string msg)
	{
		// Loads the prefab on every call and overwrites mPrfabsBoxTips, so a later AddViewTip
		// reuses whichever prefab this loaded last.
		mPrfabsBoxTips=PrefabComponentManager.instance.GetPrefabComponent(prefabsId);
		if (mPrfabsBoxTips!=null){
			GameObject tip = Utils.getInst(mParnt, mPrfabsBoxTips);
			Utils.SetActive(tip,true);
			MoveUpAlphaTip mtip= tip.GetComponent<MoveUpAlphaTip>();
			if(mtip!=null){
				mtip.Msg=msg;
			}
		}
	}
	
	/// <summary>
	/// 队列结束函数
	/// </summary>
	protected virtual void EndViewTips()
	{
		
	}
}
