/*
 * Ties one guide-tutorial function ID to a UI object: GuideManager registers it, hands it a
 * GuideItem, and that item drives both the object's state and an attached pointer view. Awake
 * points the Notify of the button, checkbox, navigation-pane and drag-panel components at this
 * object, and Start and OnEnable register a nonzero functionId with GuideManager. Assigning a
 * GuideItem runs Init, which applies the item's Type through SetState. For types 4 and 11, Init
 * also instantiates an arrow, finger or click prefab chosen by the item's Postion. CallbackNotify
 * removes that view and the SceneManager highlight, then passes the finished item's Id back to
 * GuideManager.handleGuide.
 */
using System;
using com.think.manager.guide;
using com.think.messages;
using UnityEngine;

public class FunctionNotify : MonoBehaviour, iGuideNotify, GuideNotify {

	/// <summary>
	/// 功能ID
	/// </summary>
	public int functionId = 0;

    /// <summary>
    /// When true, Init scrolls the enclosing UIDraggablePanel toward this object after handling a
    /// type-4 guide item.
    /// </summary>
    public bool keepCenter = false;

    private UIButtonEventScript buttonEvent;
    private UICheckbox checkbox;
    private NavipaneItem navipane;
    private UIDragPanelContents dragContent;

    /// <summary>
    /// Both highlight bytes are passed unchanged to SceneManager.createHighLight.
    /// </summary>
    public byte hightLightType = 0;
    public byte hightLightBoundsType = 0;

    /// <summary>
    /// Set by the three-argument SetState; when true, CallbackNotify closes the highlight even if
    /// no guide item is held.
    /// </summary>
    public bool isClientControl;

	/// <summary>
	/// Holds the single guide view currently shown; every create method closes the previous one
	/// first.
	/// </summary>
	private GameObject notifyGameObject;
	private GameObject hightLight;

	/// <summary>
	/// If assigned, it receives OnChangeNotifyState with this component after every SetState call.
	/// </summary>
	public GameObject receiver ;

    //是否注册
    private bool registed = false;

    /// <summary>
    /// Filled from the object's BoxCollider in Start, when it has one.
    /// </summary>
    private Vector3 saveBoxCenter;
    private Vector3 saveBoxSize;

    public bool setFullBox = false;

    /// <summary>
    /// Holds the last value given to SetState, including values SetState has no case for, such as 4
    /// and 11, which Init then reads.
    /// </summary>
    public byte State { get; set; }
	
	/// <summary>
	/// Each UI component found on the object gets a Notify reference to this component; components
	/// that are missing are skipped.
	/// </summary>
	void Awake(){
		buttonEvent = GetComponent<UIButtonEventScript>();
		if( buttonEvent ){
			buttonEvent.Notify = this ;
		}
        checkbox = GetComponent<UICheckbox>();
        if (checkbox) {
            checkbox.Notify = this;
        }
		
		navipane = GetComponent<NavipaneItem>();
		if( navipane ){
			navipane.Notify = this ; 
		}
        dragContent = GetComponent<UIDragPanelContents>();
        if(dragContent) {
            dragContent.Notify = this;
        }
	}

    void Start() {
        BoxCollider collider = gameObject.GetComponent<BoxCollider>();
        if (collider != null) {
            saveBoxCenter = collider.center;
            saveBoxSize = collider.size;
        }
		
	// Registers only with a nonzero ID and only while registed is still false.
	if( functionId!= 0  && !registed ){
            GuideManager.instance.regist(this);
	}
	
	// If the guide step now running controls this functionId, the object starts shrunk to 0.001
	// and inactive.
	if( GuideManager.instance.CurrentGuideItem != null && 
	   GuideManager.instance.CurrentGuideItem.ControlFunctionId != 0 &&
	   GuideManager.instance.CurrentGuideItem.ControlFunctionId == functionId ){
		
		this.gameObject.transform.localScale = new Vector3(0.001f,0.001f,0.001f) ;
		Utils.SetActive(this.gameObject,false) ;
	}
	
    }

	/// <summary>
	/// On re-enable, a registered object is re-checked by GuideManager and an unregistered one is
	/// registered; an ID of 0 takes no part in guiding.
	/// </summary>
	void OnEnable(){
		
		if( functionId != 0){
			if( registed){
                GuideManager.instance.checkNotify(this);
			}else{
                GuideManager.instance.regist(this);
			}
	    }
	}
	
	/// <summary>
	/// Unregisters and closes the SceneManager highlight addressed by this functionId.
	/// </summary>
	void OnDestroy(){
		if( functionId != 0 ){
            GuideManager.instance.unregist(this);
			SceneManager.Instance.closeHightLight(functionId);
		}
	}
	
	private OprationResponse response ;
	
	private GuideItem guideItem ;
	
	/// <summary>
	/// registed changes only here, in unregist and through the Registed setter; Start and OnEnable
	/// read it to choose between regist and checkNotify.
	/// </summary>
	public void regist(){
		this.registed = true;
	}
	public void unregist(){
		this.registed = false;
	}
	
	public int getFunctionId() {
		return this.functionId;
	}
	
	/// <summary>
	/// Both ways of assigning a guide item, this method and the GuideItem setter, re-run Init at
	/// once.
	/// </summary>
	public void setGuideItem(GuideItem item ){
		this.guideItem = item;
		Init() ;
	}
	
	public int FunctionId{
		get {
			return this.functionId;
		}set{
			// Setting the same ID again is ignored, so GuideManager.regist is not called twice; a
			// change to a nonzero ID registers at once, while a change to 0 does not unregister.
			if( this.functionId == value ){
				return;
			}
			this.functionId = value;
			
			if(this.functionId != 0  ){
                GuideManager.instance.regist(this);
			}
		}
	}
	
	/// <summary>
	/// Init reads only guideItem, so setting Response re-applies the current guide item.
	/// </summary>
	public OprationResponse Response{
		get{
			return response;
		}set{
			response = value;
			Init() ;
		}
	}
	
	public GameObject EventReceiver{
		get{
			return receiver ;
		}
		set {
			receiver = value ;
		}
	}
	
	public bool Registed{
		set{
			this.registed = value;
		}
	}
	
	public GuideItem GuideItem{
		set{
			this.guideItem = value;
			Init() ;
		}
	}
	
	/// <summary>
	/// Does nothing without a guide item. SetState applies the Type first; types 4 and 11 then
	/// build their views, and any other type gets only the SetState effect.
	/// </summary>
	private void Init() {
		if( guideItem != null ){
			SetState(guideItem.Type);
			switch( State ){
				case 4:{
					// Postion maps 3 to Up, 2 to Down, 5 to Left and 4 to Right; 7 and 8 give the
					// centered finger view with and without mask; other nonzero values create
					// nothing.
					if( guideItem.Postion != 0  ){
						switch(guideItem.Postion){
						case 3:{
							createGuideView(GuideViewScript.Direction.Up,guideItem);
						}break;
						case 2:{
							createGuideView(GuideViewScript.Direction.Down,guideItem);
						}break;
						case 5:{
							createGuideView(GuideViewScript.Direction.Left,guideItem);
						}break;
						case 4:{
							createGuideView(GuideViewScript.Direction.Right,guideItem);
						}break;
                        case 7:
                            NewCreateGuideFingerView(guideItem, true);
							break;
                        case 8:
                            NewCreateGuideFingerView(guideItem, false);
							break;
						}
					}else{
						// With Postion 0 the arrow points toward the nearer screen edge. For
						// example, at (200,500) on a 1280x800 screen, left and up are both true,
						// width is 200 and height is 800-500=300, so width<height and the Left
						// view is made. If no camera renders this layer, no view is made.
						Camera camera = NGUITools.FindCameraForLayer(gameObject.layer);
						if( camera != null ){
							Vector3 screenPos = camera.WorldToScreenPoint(gameObject.transform.position);
						    bool left = screenPos.x <= Screen.width /2;
							bool up = screenPos.y >= Screen.height /2;
							float width = left?screenPos.x:(Screen.width-screenPos.x);
							float height = up?(Screen.height-screenPos.y):screenPos.y;
							if( width < height ){
								if( left ){
									createGuideView(GuideViewScript.Direction.Left,guideItem);
								}else{
									createGuideView(GuideViewScript.Direction.Right,guideItem);
								}
							}else{
								if( up ){
									createGuideView(GuideViewScript.Direction.Up,guideItem);
								}else{
									createGuideView(GuideViewScript.Direction.Down,guideItem);
								}
							}
						}
					}
					
					// Runs whether or not a view was created.
					if(keepCenter){
						moveToCenter();
					}
				}break;
				
				// Type 11 uses the same Postion codes with finger prefabs, plus 6 for the click
				// view; Postion 0 creates nothing here.
				case 11:{
					if(guideItem.Postion != 0 ) {
						switch( guideItem.Postion ){
						case 3:{
							createGuideFingerView(GuideViewScript.Direction.Up,guideItem);
						}break;
						case 2:{
							createGuideFingerView(GuideViewScript.Direction.Down,guideItem);
						}break;
						case 5:{
							createGuideFingerView(GuideViewScript.Direction.Left,guideItem);
						}break;
						case 4:{
							createGuideFingerView(GuideViewScript.Direction.Right,guideItem);
						}break;
						case 6:{
							CreateGuideClickView() ;
							break;
                        }
                        case 7:
                            NewCreateGuideFingerView(guideItem, true);
							break;
                        case 8:
                            NewCreateGuideFingerView(guideItem, false);
							break;
						}
					}
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Disables the button through state 1, then Invoke calls unlock after time seconds to switch
	/// to state 2.
	/// </summary>
	public void LockState(float time){
		SetState((byte)1);
		Invoke("unlock",time);
	}
    void unlock() {
        SetState((byte)2);
	}
	
	/// <summary>
	/// A time of 0 or less keeps the state with no timed unlock.
	/// </summary>
	public void SetState(byte state , float time ){
		SetState(state);
		if( time > 0 ){
			Invoke("unlock",time);
		}
	}
	
    /// <summary>
    /// Works like the two-argument overload, but first records isClientControl for CallbackNotify.
    /// </summary>
    public void SetState(byte state, float time, bool isClientControl){
		this.isClientControl = isClientControl;
        SetState(state);
		if( time > 0 ){
			Invoke("unlock",time);
		}
	}
	
	/// <summary>
	/// State 0 hides the object and closes the highlight; 1 shows it with the button disabled; 2
	/// shows it enabled; 3 shows it enabled and creates the highlight.
	/// </summary>
	public void SetState(byte state ){
		switch( (State = state ) ){
		case 0: {
			Utils.SetActive(gameObject, false);
			CloseHightLight();
			break;
		}
		case 1:{
			Utils.SetActive(gameObject, true);
			if( buttonEvent != null ){
				buttonEvent.setState(false);
				buttonEvent.setEnable(false);
			}
			CloseHightLight();
			break;
		}
		case 3:{
			Utils.SetActive(gameObject, true);
			if( buttonEvent != null ){
				buttonEvent.setState(true);
				buttonEvent.setEnable(true);
			}
			createHightLight();
			break;
		}
		case 2:{
			Utils.SetActive(gameObject, true);
			if( buttonEvent != null ){
				buttonEvent.setState(true);
				buttonEvent.setEnable(true);
			}
			CloseHightLight();
			break;
        }
		}
		
		// DontRequireReceiver means a receiver without an OnChangeNotifyState handler raises no
		// error.
		if( EventReceiver != null ){
			EventReceiver.SendMessage("OnChangeNotifyState",this,SendMessageOptions.DontRequireReceiver);
		}
	}

    /// <summary>
    /// When the object has a BoxCollider, Left is placed at +half width, Right at -(half width)-50,
    /// Up at -half height and Down at +half height, each 200 back in z; the prefab's
    /// GuideViewScript then receives the item.
    /// </summary>
    private void createGuideView(GuideViewScript.Direction direction, GuideItem item) {
		
        CloseNotifyGameObject();

		switch( direction ){
		case GuideViewScript.Direction.Left:{
				notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - Left"),Vector3.one,Vector3.zero,Quaternion.identity);
				if( notifyGameObject != null ){
					notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z-200);
					if( this.collider != null ){
							BoxCollider col = this.collider as BoxCollider;
							notifyGameObject.transform.localPosition = new Vector3(col.size.x/2,0,notifyGameObject.transform.localPosition.z);
					}
					
					// For functionId 50102007 the view is reparented to this object's parent.
					if(functionId == 50102007){
						notifyGameObject.transform.parent = this.transform.parent;
					}
					
					GuideViewScript guideScript = notifyGameObject.GetComponent<GuideViewScript>();
					guideScript.GuideItem = item;
                }
			}
			break;
		case GuideViewScript.Direction.Right:{
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - Right"),Vector3.one,Vector3.zero,Quaternion.identity) ;
			if( notifyGameObject != null ){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z);
					if( this.collider != null ){
						BoxCollider col = this.collider as BoxCollider;
						notifyGameObject.transform.localPosition = new Vector3(-col.size.x/2-50,0,notifyGameObject.transform.localPosition.z-200);
					}
				
				if(functionId == 50102007){
						notifyGameObject.transform.parent = this.transform.parent;
				}
					
				GuideViewScript guideScript = notifyGameObject.GetComponent<GuideViewScript>();
                guideScript.GuideItem = item;
					
            }
            break;
		}
		case GuideViewScript.Direction.Up:{
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - Up"),Vector3.one,Vector3.zero,Quaternion.identity) ;
			if( notifyGameObject != null ){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z);
				if( this.collider != null ){
					BoxCollider col = this.collider as BoxCollider;
					notifyGameObject.transform.localPosition = new Vector3(0,
					                                                       -col.size.y/2,notifyGameObject.transform.localPosition.z-200);
				}
				if(functionId == 50102007){
						notifyGameObject.transform.parent = this.transform.parent;
				}
				
				GuideViewScript guideScript = notifyGameObject.GetComponent<GuideViewScript>();
                guideScript.GuideItem = item;
			}
			break;
		}
		case GuideViewScript.Direction.Down:{
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - Down"),Vector3.one,Vector3.zero,Quaternion.identity);
			
			if( notifyGameObject != null  ){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z);
				if(this.collider != null){
					BoxCollider col = this.collider as BoxCollider;
					notifyGameObject.transform.localPosition = new Vector3(0,col.size.y/2,notifyGameObject.transform.localPosition.z-200);
				}
				
				if(functionId == 50102007){
						notifyGameObject.transform.parent = this.transform.parent;
				}
				
				GuideViewScript guideScript = notifyGameObject.GetComponent<GuideViewScript>();
                guideScript.GuideItem = item;
			}
			break;
		}
		}
		
		SetFullSceneBox() ;
	}
	
	private void SetFullSceneBox(){
	}
	
	private void ResetCurrentSceneBox(){
	}
	
	/// <summary>
	/// Instantiates the centered prefab 190 units up and 10 back in z, then hands its
	/// NewGuideViewScript the mask flag and the item.
	/// </summary>
	private void NewCreateGuideFingerView(GuideItem item, bool isHadMask = true ){
		CloseNotifyGameObject();
		notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - NewCenter"),Vector3.one,Vector3.zero,Quaternion.identity);
		if( notifyGameObject != null  ){
			notifyGameObject.transform.localPosition = new Vector3(0,190,notifyGameObject.transform.localPosition.z-10);
		}
        NewGuideViewScript guideScript = notifyGameObject.GetComponent<NewGuideViewScript>();
        guideScript.IsHadMask = isHadMask;
        guideScript.GuideItem = item;
	}
	
	/// <summary>
	/// Uses the same placement as the centered finger view, but the click prefab gets no guide
	/// item.
	/// </summary>
	private void CreateGuideClickView(){
		CloseNotifyGameObject();
		notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - Click"),Vector3.one,Vector3.zero,Quaternion.identity);
		if( notifyGameObject != null  ){
			 notifyGameObject.transform.localPosition = new Vector3(0,190,notifyGameObject.transform.localPosition.z-10);
		}
	}
	
	/// <summary>
	/// The directional finger prefabs sit at the object's origin 200 back in z, then move under the
	/// UIPanel returned by Utils.findParent with limit 5, if one is found.
	/// </summary>
	private void createGuideFingerView(GuideViewScript.Direction direction, GuideItem item ){
		
		CloseNotifyGameObject();
		switch( direction ){
		case GuideViewScript.Direction.Left:{
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - GoLeft"),Vector3.one,Vector3.zero,Quaternion.identity);
			if( notifyGameObject != null ){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z-200);
			}
			break;
		}
		case GuideViewScript.Direction.Right:{
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - GoRight"),Vector3.one,Vector3.zero,Quaternion.identity) ;
			if( notifyGameObject != null ){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z-200);
			}
			break;
		}
		case GuideViewScript.Direction.Up:{
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - GoUp"),Vector3.one,Vector3.zero,Quaternion.identity) ;
			if( notifyGameObject != null ){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z-200);
			}
			break;
		}
		case GuideViewScript.Direction.Down:{
			notifyGameObject = Utils.getInst(this.gameObject,Resources.Load("Prefabs/guide/Guide - GoDown"),Vector3.one,Vector3.zero,Quaternion.identity);
			if( notifyGameObject != null ){
				notifyGameObject.transform.localPosition = new Vector3(0,0,notifyGameObject.transform.localPosition.z-200);
			}
			break;
		}
		}
		
		UIPanel panel = Utils.findParent<UIPanel>(this.transform,5);
		if( panel != null ){
			notifyGameObject.transform.parent = panel.transform;
		}
		
		SetFullSceneBox();
	}
	
	/// <summary>
	/// Creating and closing the highlight both address SceneManager by functionId.
	/// </summary>
	public void createHightLight(){
		SceneManager.Instance.createHighLight(functionId,this.gameObject.transform,hightLightType,hightLightBoundsType,0,1);
	}
	
	public void CloseHightLight(){
		SceneManager.Instance.closeHightLight(functionId) ;
	}
	
	/// <summary>
	/// Lets the view's script reset its function button, then hides the view at once, because
	/// Destroy only removes it at the end of the frame.
	/// </summary>
	public void CloseNotifyGameObject() {
		if( notifyGameObject != null  ){
            GuideViewScript guide = notifyGameObject.GetComponent<GuideViewScript>();
            if (guide != null) {
                guide.ResetFunctionButton();
            }
            NewGuideViewScript newGuide = notifyGameObject.GetComponent<NewGuideViewScript>();
            if (newGuide != null) {
                newGuide.ResetFunctionButton();
            }
            Utils.SetActive(notifyGameObject, false);
            UnityEngine.Object.Destroy(notifyGameObject);
		}
	}
	
	/**
	 * 通知任务管理者功能执行完毕
	 */
	public void CallbackNotify(){

		// Runs even when no guide item is held.
		if(isClientControl){
			CloseHightLight();
		}

        // Without a guide item the rest is skipped, so a repeated callback finishes a step only
        // once.
        if (guideItem != null) {
            ResetCurrentSceneBox();
            CloseNotifyGameObject();
            CloseHightLight();
            // An empty Uid or "0" requests no task guide from SceneManager.
            if (!string.IsNullOrEmpty(guideItem.Uid) && guideItem.Uid != "0")
            {
                SceneManager.Instance.GetTaskGuide(guideItem.Uid);
            }
            // guideItem is cleared before handleGuide, so a new item that handleGuide assigns to
            // this component is kept.
            int id = guideItem.Id;
            guideItem = null;
            GuideManager.instance.handleGuide(id);
        }
	}

	/// <summary>
	/// Passes this object's local position to MoveAbsolute on the UIDraggablePanel returned by
	/// Utils.findParent with limit 10; nothing happens without one.
	/// </summary>
	private void moveToCenter(){
        UIDraggablePanel dragPanel = Utils.findParent<UIDraggablePanel>(this.transform, 10);
        if (dragPanel != null)
        {
            dragPanel.MoveAbsolute(transform.localPosition);
        }
	}

	
}
