/*
 * Drives a map camera through three zoom levels held in fovIndex: 0 shows the world items, 1 the
 * conquer items, and 2 focuses one conquer item. Each level takes its entry from the angle, fovs
 * and sensitivities arrays. A hit object reaching OnHitSomething picks a map item and starts a
 * transition. tweenFov(float,string) animates the field of view, and its named finish callback
 * calls endFov_ to set the level and run updateMapState, then focusCamera pans and pitches onto an
 * item. The shared flags isMoving and isFoving make clicks and new FOV tweens be ignored until the
 * matching callback clears them.
 */
using UnityEngine;

using com.think.messages;
using com.think.data.cache.player;
using com.think.game.map;

/// <summary>
/// 
/// The MapController class.
/// 
/// </summary>
[RequireComponent(typeof(FG_Handler))]
public class MapController : MonoBehaviour {
	
	public WorldView2 world;
	public ConquerView2 conquer;
	
	/// <summary>
	/// Camera pitch in degrees for each level, indexed by fovIndex, so each array needs at least
	/// three entries.
	/// </summary>
	public float[] angle = new float[]{30f, 45f, 45f};//必须
	/// <summary>
	/// Target camera field of view for each level; tweens end on these values.
	/// </summary>
	public float[] fovs = new float[]{30f, 11f, 2f};//必须
	/// <summary>
	/// Drag sensitivity for each level, copied into the FG_Handler when a level is applied.
	/// </summary>
	public float[] sensitivities = new float[]{1f, 0.5f, 0.125f};
	public float[] daqiZ = new float[]{5f, 1.2f, 0.07f};
	/// <summary>
	/// Scale on the vertical offset in getCameraPosition.
	/// </summary>
	public float angleX = 0.6f;
	public float cameraX;
	
	/// <summary>
	/// Set in Awake, so the last MapController to wake is the one other code reaches.
	/// </summary>
	public static MapController instance;
	
	private MapItem2 currentMapItem;
	private MapItem2 cachedConquerMapItem;
	/// <summary>
	/// True while a position tween runs; OnHitSomething returns early while it is set.
	/// </summary>
	private bool isMoving = false;
	/// <summary>
	/// True from the start of a FOV tween until its finish callback; tweenFov and tweenFov2 return
	/// early while it is set.
	/// </summary>
	private bool isFoving = false;
	public int fovIndex;
	private MotionBlur motionBlur;

	private FG_Handler mFGHandler;
	
	/// <summary>
	/// Motion blur is switched off at rest and only enabled during FOV tweens; the controller
	/// starts at level 1.
	/// </summary>
	void Awake() {
		instance = this;
		mFGHandler = GetComponent<FG_Handler>();
		motionBlur = GetComponent<MotionBlur>();
		if(motionBlur != null) {
			motionBlur.enabled = false;
		}
		Init(1);
	}
	/// <summary>
	/// Applies a level at once with no tween: sets the FOV, sensitivity and pitch, then places the
	/// camera over world.conquerItem for level 0 or conquer.items[0] for level 1; level 2 keeps the
	/// position. Level 1 needs a non-empty conquer.items.
	/// </summary>
	public void Init(int fovIndex){
		this.fovIndex = fovIndex;

		camera.fov = fovs[fovIndex];

		mFGHandler.sensitivity = sensitivities[fovIndex];
		
		// Only the x euler angle changes; yaw and roll are kept.
		Vector3 r = transform.localRotation.eulerAngles;
		r.x = angle[fovIndex];
		transform.localRotation = Quaternion.Euler(r);
		
		
		MapItem2 mapItem = null;
		switch(fovIndex) {
		case 0:
			mapItem = world.conquerItem;
			break;
		case 1:
			mapItem = conquer.items[0];
			break;
		}
		if(mapItem != null) {
			Vector3 v = getCameraPosition(mapItem.transform.localPosition, angle[fovIndex]);
			transform.localPosition = v;
		}
		
		updateMapState();
	}
	/// <summary>
	/// In world-map mode only ConquerMapItem2 hits count: a fighting item sends an activity
	/// request, any other sends a clan request and stores its country id. Otherwise a MapItem2 is
	/// routed by level, and any other hit is tried as a DungeonColliderItem, then as a BoxItem2.
	/// </summary>
	void OnHitSomething(GameObject hit) {
		Logger.Log("map controller hit = " + hit + " / isMoving=" + isMoving);
		if(isMoving){
			return;
		}
		
		MapItem2 mapItem = hit.GetComponent<MapItem2>();
		if(GameCache.IsWorldMap) {
			ConquerMapItem2 item = hit.GetComponent<ConquerMapItem2>();
			if(item == null){
				return;
			}
			if(item.isFighting) {
				RequestFactory.SendActivityRequest(6);
			}else{
				//获取军国信息
				RequestFactory.SendClanRequest(0, item.curCountry,null,null,0,0,0);
				//暂存军国id
				GameCache.tempCountryId = item.curCountry;
			}
		}else{
			if(mapItem != null) {
				// Stored before routing so later steps such as conquerToProvince and
				// openProvinceInfomation act on this item.
				currentMapItem = mapItem;
				if(fovIndex == 0) {
					if(mapItem.Equals(world.conquerItem)){
						worldToConquer();
					}else{
						onWorldFightUI(mapItem);
					}
				}else if(fovIndex == 1 && !mapItem.isWorld()){
					onClickProvince(mapItem as ConquerMapItem2);
				}
			}else{
				DungeonColliderItem dci = hit.GetComponent<DungeonColliderItem>();
				if(dci != null){
					dci.OnSelection();
				}else{
					BoxItem2 bi = hit.GetComponent<BoxItem2>();
					if(bi != null){
						bi.OnSelection();
					}
				}
			}
		}
		
	}
	/// <summary>
	/// Compares the item index with WorldCurrentMapId: index 14 goes to the conquer level, equal
	/// sends an expedition request and loads a scene, greater shows a tip, and smaller goes to the
	/// conquer level only for one map name, otherwise it shows a tip.
	/// </summary>
	void onWorldFightUI(MapItem2 mapItem)
	{
		if(isCanInWorldMap()){
			int setid=mapItem.index;
			Debug.Log("index="+setid+" / "+ PlayerManager.instance.WorldCurrentMapId+" / "+mapItem);
			
			if(setid==14){
				worldToConquer();
			}else if(setid==PlayerManager.instance.WorldCurrentMapId){
				RequestFactory.SendExpeditionRequest(0, setid, null);
				SceneManager.Instance.loadScene(60088);
			}else if(setid>PlayerManager.instance.WorldCurrentMapId){
				SceneManager.Instance.AddTips("地图尚未解锁");
			}else{
				if(mapItem.mapName=="汉"){
					worldToConquer();
				}else{
					SceneManager.Instance.AddTips("已征服");
				}
				
			}
		}
		
		
	}
	
	/// <summary>
	/// The camera target sits 40 units left in x of the conquer item. If the camera is already
	/// there the FOV tween starts at once; otherwise a 0.4 s move runs first and
	/// EndMoveCameraForWTC starts the FOV tween.
	/// </summary>
	void worldToConquer(){
		
		Vector3 center = world.conquerItem.transform.localPosition;
		
		Vector3 v = getCameraPosition(center - new Vector3(40, 0f, 0f), transform.localRotation.eulerAngles.x);
		float dis = Vector3.Distance(v, transform.localPosition);
		if(Mathf.Approximately(dis, 0f)){ 
			tweenFov(fovs[1], "EndTweenFovWTC");
		}else{
			isMoving = true;
			
			TweenPosition tween = gameObject.GetComponent<TweenPosition>();
			if(tween != null) {
				// Removing the old tween keeps a single TweenPosition driving the position, and
				// the new one starts from where the camera is now.
				DestroyImmediate(tween);
			}
			
			tween = gameObject.AddComponent<TweenPosition>();
			tween.from = transform.localPosition;
			tween.to = v;
			tween.duration = 0.4f;
			tween.eventReceiver = gameObject;
			tween.callWhenFinished = "EndMoveCameraForWTC";
		}
	}
	void EndMoveCameraForWTC(){
		isMoving = false;
		tweenFov(fovs[1], "EndTweenFovWTC");
	}
	/// <summary>
	/// Hides every conquer label first; EndTweenFovCTW sets level 0 once the zoom ends.
	/// </summary>
	void conquerToWorld(){
		for(int i = 0, length = conquer.items.Length; i < length; i++) {
			conquer.items[i].hideUI();
		}
		tweenFov(fovs[0], "EndTweenFovCTW");
	}
	/// <summary>
	/// Uses the clicked item if it is not a world item, otherwise the item nearest the screen
	/// centre; the item is cached so EndTweenFovPTC can refocus it later. If neither applies,
	/// nothing happens. The target FOV comes from the item's own fov.
	/// </summary>
	void conquerToProvince(){
		if(currentMapItem != null && !currentMapItem.isWorld()){
			ConquerMapItem2 cmi = currentMapItem as ConquerMapItem2;
			cachedConquerMapItem = currentMapItem;
			
			tweenFov(cmi.fov, "EndTweenFovCTP");
		}else{
			MapItem2 item_ = getCenterScreenMapItem();
			if(item_ != null && !item_.isWorld()){
				ConquerMapItem2 cmi = item_ as ConquerMapItem2;
				currentMapItem = cmi;
				cachedConquerMapItem = cmi;
				
				tweenFov(cmi.fov, "EndTweenFovCTP");
			}
		}
	}
	void provinceToConquer(){
		tweenFov(fovs[1], "EndTweenFovPTC");
	}
	
	/// <summary>
	/// Level 0 forward goes to the conquer level and level 1 backward goes to the world level;
	/// every other combination does nothing.
	/// </summary>
	void tweenFov(bool forward) {
		switch(fovIndex) {
		//World -> Conquer
		case 0:
			if(forward) {
				worldToConquer();
			}
			break;
		//Conquer -> World
		case 1:
			if(forward) {
			}else{
				conquerToWorld();
			}
			break;
		case 2:
			break;
		}
	}
	
	public void tweenFov1(bool forward) {
		switch(fovIndex) {
		case 0:
			break;
		case 1:
			break;
		}
	}
	
	/// <summary>
	/// Ignored while a FOV tween runs. method names the finish callback on this GameObject; every
	/// callback passed here calls endFov_, which clears isFoving, so a callback that skips it would
	/// block all later FOV tweens.
	/// </summary>
	void tweenFov(float fov, string method) {
		if(isFoving){
			return;
		}
		
		isFoving = true;
		
		if(motionBlur != null) {
			motionBlur.enabled = true;
		}
		
		TweenFOV tween = GetComponent<TweenFOV>();
		if(tween != null) {
			DestroyImmediate(tween);
		}
		tween = gameObject.AddComponent<TweenFOV>();
		tween.from = camera.fov;
		
		tween.to = fov;
		tween.duration = 0.4f;
		tween.eventReceiver = gameObject;
		tween.callWhenFinished = method;
	}
	
	/// <summary>
	/// The level only changes here, after the zoom ends, so updateMapState sees the new level.
	/// </summary>
	void endFov_(int mFovIndex) {
		isFoving = false;
		
		if(motionBlur != null) {
			motionBlur.enabled = false;
		}
		
		fovIndex = mFovIndex;
		
		updateMapState();
	}
	
	
	/// <summary>
	/// The level must be set before focusCamera, which reads angle[fovIndex] for the target pitch.
	/// </summary>
	void EndTweenFovWTC(){
		endFov_(1);
		
		MapItem2 conquerItem = world.conquerItem;
		focusCamera(conquerItem.transform, 8f);
	}
	void EndTweenFovCTW() {
		endFov_(0);
		
		MapItem2 conquerItem = world.conquerItem;
		focusCamera(conquerItem.transform, 8f);
	}
	
	void EndTweenFovCTP() {
		endFov_(2);
		
		focusCamera(currentMapItem.transform, 36f);
	}
	
	/// <summary>
	/// Falls back to the player's current conquer map; ConquerCurrentMapId is 1-based, so id 3
	/// reads conquer.items[2].
	/// </summary>
	void EndTweenFovPTC(){
		endFov_(1);
		
		if(cachedConquerMapItem != null){
			focusCamera(cachedConquerMapItem.transform, 36f);
		}else{
			focusCamera(conquer.items[PlayerManager.instance.ConquerCurrentMapId -1].transform, 36f);
		}
	}
	
	/// <summary>
	/// Item 0 in state 0 loads a scene and an item with resource sends a collect request (id
	/// index+1); both stop there. Any other item opens its info view and pans the camera.
	/// </summary>
	void onClickProvince(ConquerMapItem2 mapItem){
		//主帅昭将妾
		if(mapItem.index==0 && (byte)mapItem.State==0){
			SceneManager.Instance.loadScene(60002);//加载主帅昭将妾
			return;
		}
		if(mapItem.isGotResource()){
			RequestFactory.sendWorldCollectRequest(0, mapItem.index+1);
			return;
		}
		
		currentMapItem = mapItem;
		
		Vector3 p = mapItem.transform.localPosition;
		Vector3 v = getCameraPosition(p, transform.localRotation.eulerAngles.x);
		
		float dis	= Vector3.Distance(v, transform.localPosition);
		Logger.Log("onClickProvince:::dis = " + dis + " / " + Time.time);
		
		
		openProvinceInfomation();	
		
		// An already centred camera gets no tween. This tween has no finish callback and does not
		// set isMoving, so clicks stay open during it.
		if(Mathf.Approximately(dis, 0f)){
		}else{
			TweenPosition tween = gameObject.GetComponent<TweenPosition>();
			if(tween != null) {
				DestroyImmediate(tween);
			}
			tween = gameObject.AddComponent<TweenPosition>();
			tween.from = transform.localPosition;
			tween.to = v;
			tween.duration = 0.4f;
		}
	}
	
	/// <summary>
	/// UnLock with a captured item sends a plunder request with the user id; UnLock without a
	/// capture opens the collection view with the 1-based map id and name. Current and Lock open
	/// the stronghold view when WordMap has an entry; other states open nothing. handleNotify runs
	/// in every case.
	/// </summary>
	void openProvinceInfomation(){
		isMoving = false;
		ConquerMapItem2 cmi = currentMapItem as ConquerMapItem2;
		Logger.Log("openProvinceInfomation:::cmi = " + cmi + " / " + Time.time);
		
		switch(cmi.State) {
		case ProvinceState.UnLock:
			if(cmi.isCaptured){
				var playId = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.user_id));
				RequestFactory.SendNewPlunderRequest(6,playId,cmi.MapID,null);
			}else{
				MaterialCollectionViewScript mScript = SceneManager.Instance.loadScene<MaterialCollectionViewScript>(60031);
				if(mScript)
				{
					mScript.MapId = cmi.index + 1;
					mScript.CollectionName = cmi.mapName;
				}
				
			}
			break;
		case ProvinceState.Current:
		case ProvinceState.Lock:
			StrongholdItem item = WordMap.instance.GetStrongholdItem(cmi.index + 1);
			if(item != null){
				SceneManager.Instance.loadScene<NewConquerMapViewScript>(60059).SItem = item;
			}
			
			break;
		}
		cmi.handleNotify();
	}
	
	public void InProvince(){
		conquerToProvince();
	}
	/// <summary>
	/// Position and pitch tween together over 0.6 s to a point 40 units left of the target. Only
	/// the rotation tween reports back, and since both share a duration, EndFocusCamera clears
	/// isMoving once both finish.
	/// </summary>
	void focusCamera(Transform focusTran, float smoothSpeed) {
		isMoving = true;
		float duration = 0.6f;
		
		TweenPosition tween = gameObject.GetComponent<TweenPosition>();
		if(tween != null) {
			DestroyImmediate(tween);
		}
		
		tween = gameObject.AddComponent<TweenPosition>();
		tween.from = transform.localPosition;
		
		Vector3 goalPos = getCameraPosition(focusTran.localPosition - new Vector3(40, 0f, 0f), angle[fovIndex]);
		
		tween.to = goalPos;
		tween.duration = duration;
		
		TweenRotation roTween = gameObject.GetComponent<TweenRotation>();
		if(roTween != null) {
			DestroyImmediate(roTween);
		}
		roTween = gameObject.AddComponent<TweenRotation>();
		Vector3 euler = transform.localRotation.eulerAngles;
		roTween.from = euler;
		roTween.to = new Vector3(angle[fovIndex], euler.y, euler.z);
		roTween.duration = duration;
		roTween.eventReceiver = gameObject;
		roTween.callWhenFinished = "EndFocusCamera";
	}
	void EndFocusCamera(){
		isMoving = false;
	}
	
	/// <summary>
	/// Keeps the camera's current z and the target x, and raises y by tan(angle)·z·angleX. For
	/// example, angle 45, z 10 and angleX 0.6 give y = p.y + 6.
	/// </summary>
	public Vector3 getCameraPosition(Vector3 p, float angle) {
		float z = transform.localPosition.z;
		return new Vector3(
								p.x, 
								p.y + Mathf.Tan(Mathf.Deg2Rad * angle) * z * angleX, 
								z
								);
	}
	
	/// <summary>
	/// Ends a move and a drag; the centre item is looked up here only for the log.
	/// </summary>
	void EndMoveCamera() {
		isMoving = false;
		mFGHandler.IsDragged = false;
		MapItem2 item = getCenterScreenMapItem();
		Logger.Log("center map item = " + item);
	}
	
	/// <summary>
	/// An undragged camera keeps the last clicked item; otherwise the nearest item is searched
	/// among world items (plus the conquer item) at level 0 or conquer items at level 1. Level 2
	/// gives null.
	/// </summary>
	MapItem2 getCenterScreenMapItem() {
		if(!mFGHandler.IsDragged && currentMapItem != null){
			return currentMapItem;
		}
		
		if(fovIndex == 0) {
			return getCenterScreenMapItem(world.items, world.conquerItem);
		}else if(fovIndex == 1) {
			return getCenterScreenMapItem(conquer.items, null);
		}
		return null;
	}
	/// <summary>
	/// Each candidate's world position is projected to screen, depth is dropped, and the distance
	/// to the centre is stored on the item before an ascending sort. The first item after sorting
	/// is the nearest.
	/// </summary>
	MapItem2 getCenterScreenMapItem(MapItem2[] mapItems, MapItem2 otherMapItem) {
		BetterList<MapItem2> items = new BetterList<MapItem2>();
		
		Vector3 scrPos;
		// Integer division, so a width of 1025 gives a centre x of 512.
		var center = new Vector3(Screen.width / 2, Screen.height / 2, 0f);
		for(int i = 0, length = mapItems.Length; i < length; i++) {
			scrPos = camera.WorldToScreenPoint(mapItems[i].transform.position);
			scrPos.z = 0f;
			mapItems[i].DistanceToScreenCenter = Vector3.Distance(scrPos, center);
			items.Add(mapItems[i]);
		}
		if(otherMapItem != null){
			scrPos = camera.WorldToScreenPoint(otherMapItem.transform.position);
			scrPos.z = 0f;
			otherMapItem.DistanceToScreenCenter = Vector3.Distance(scrPos, center);
			items.Add(otherMapItem);
		}
		
		items.Sort(compareDistance);
		
		return items[0];
	}
	/// <summary>
	/// Ascending by stored distance; equal distances compare as 0.
	/// </summary>
	int compareDistance(MapItem2 a, MapItem2 b){
		if(a.DistanceToScreenCenter < b.DistanceToScreenCenter){
			return -1;
		}else if(a.DistanceToScreenCenter > b.DistanceToScreenCenter){
			return 1;
		}
		return 0;
	}
	bool isCanInWorldMap(){
		return true;
	}
	
	/// <summary>
	/// Steps one level, only between 0 and 1; requests past either end are ignored. Unlike
	/// tweenFov(float,string), fovIndex changes before the zoom ends, so the centre search below
	/// already uses the new level. Going forward from 0, for example, it searches conquer.items.
	/// </summary>
	void tweenFov2(bool forward) {
		if(isFoving){
			return;
		}
		if(forward && fovIndex >= 1) {
			return;
		}
		
		if(!forward && fovIndex <= 0) {
			return;
		}
		
		if(motionBlur != null) {
			motionBlur.enabled = true;
		}
		
		Logger.Log("tween fov " + forward + " / " + Time.time);
		isFoving = true;
		
		var fovTemp = fovIndex + (forward ? 1 : -1);
		
		TweenFOV tween = GetComponent<TweenFOV>();
		if(tween != null) {
			DestroyImmediate(tween);
		}
		tween = gameObject.AddComponent<TweenFOV>();
		tween.from = camera.fov;
		fovIndex = fovIndex + (forward ? 1 : -1);
		
		tween.to = fovs[fovTemp];
		tween.duration = 0.4f;
		tween.eventReceiver = gameObject;
		tween.callWhenFinished = "EndFov";
		
		MapItem2 item = getCenterScreenMapItem();
		if(item != null){
			if(forward && fovIndex == 1){
				TweenPosition tween2 = gameObject.GetComponent<TweenPosition>();
				if(tween2 != null) {
					DestroyImmediate(tween2);
				}
				
				tween2 = gameObject.AddComponent<TweenPosition>();
				// A 0.5 s delay is longer than the 0.4 s zoom, so the pan and pitch start only
				// after the zoom ends.
				tween2.delay = 0.5f;
				tween2.from = transform.localPosition;
				Vector3 goalPos = getCameraPosition(item.transform.localPosition, angle[fovTemp]);
				tween2.to = goalPos;
				tween2.duration = 0.4f;
				
				TweenRotation roTween = gameObject.GetComponent<TweenRotation>();
				if(roTween != null) {
					DestroyImmediate(roTween);
				}
				roTween = gameObject.AddComponent<TweenRotation>();
				roTween.delay = 0.5f;
				Vector3 euler = transform.localRotation.eulerAngles;
				roTween.from = euler;
				roTween.to = new Vector3(angle[fovIndex], euler.y, euler.z);
				roTween.duration = 0.4f;
			}else if(!forward && fovIndex == 0){
				TweenPosition tween2 = gameObject.GetComponent<TweenPosition>();
				if(tween2 != null) {
					DestroyImmediate(tween2);
				}
				
				tween2 = gameObject.AddComponent<TweenPosition>();
				tween2.delay = 0.5f;
				tween2.from = transform.localPosition;
				Vector3 goalPos = getCameraPosition(item.transform.localPosition, angle[fovIndex]);
				tween2.to = goalPos;
				tween2.duration = 0.4f;
				
				TweenRotation roTween = gameObject.GetComponent<TweenRotation>();
				if(roTween != null) {
					DestroyImmediate(roTween);
				}
				roTween = gameObject.AddComponent<TweenRotation>();
				roTween.delay = 0.5f;
				Vector3 euler = transform.localRotation.eulerAngles;
				roTween.from = euler;
				roTween.to = new Vector3(angle[fovIndex], euler.y, euler.z);
				roTween.duration = 0.4f;
			}
		}
	}
	
	/// <summary>
	/// Finish callback for tweenFov2. The SendMessage reaches components on this GameObject, and
	/// DontRequireReceiver avoids an error when none handles setSensitivity.
	/// </summary>
	void EndFov() {
		isFoving = false;
		
		if(motionBlur != null) {
			motionBlur.enabled = false;
		}
		
		updateMapState();
		base.SendMessage("setSensitivity", sensitivities[fovIndex], SendMessageOptions.DontRequireReceiver);
	}
	/// <summary>
	/// Passes the level to WeatherController when one exists, then lays out the map for it. Level 0
	/// shows world items and releases conquer. Level 1 dims world items, shows conquer labels and
	/// sends a collect request. Level 2 focuses the item matching currentMapItem.index, dims the
	/// rest, hides all labels and requests its dungeon (index+1); this level needs currentMapItem
	/// set.
	/// </summary>
	void updateMapState() {
		if(WeatherController.Instance != null){
			WeatherController.Instance.fovIndex = fovIndex;
		}
		switch(fovIndex) {
		//打开世界
		//无缝滚动中的世界
		case 0:
			Utils.SetActive(world.conquerItem.gameObject, true);
			Utils.SetActive(conquer.gameObject, false);
			conquer.Release();
			for(int i = 0, length = world.items.Length; i < length; i++) {
				world.items[i].resetColor();
				world.items[i].showUI();
			}
			world.conquerItem.resetColor();
			
			world.conquerItem.resetPrefabId(40503);
			
			
			world.conquerItem.showUI();
			for(int i = 0, length = conquer.items.Length; i < length; i++) {
				conquer.items[i].hideUI();
			}
			mFGHandler.sensitivity = sensitivities[0];
			break;
		//打开征服
		//无缝滚动中的征服
		case 1:
			Utils.SetActive(world.conquerItem.gameObject, false);
			Utils.SetActive(conquer.gameObject, true);
			for(int i = 0, length = world.items.Length; i < length; i++) {
				world.items[i].darkColor();
				world.items[i].hideUI();
			}
			world.conquerItem.darkColor();
			world.conquerItem.hideUI();
			//关卡数据
			for(int i = 0, length = conquer.items.Length; i < length; i++) {
				conquer.items[i].resetColor();
				conquer.items[i].showUI();
				conquer.items[i].resetFocuseItem();
			}
			mFGHandler.sensitivity = sensitivities[1];
			RequestFactory.sendWorldCollectRequest(3,0);
			break;
		//打开关卡
		//无缝滚动中的关卡
		case 2:
			Utils.SetActive(world.conquerItem.gameObject, false);
			Utils.SetActive(conquer.gameObject, true);
			//关卡数据
			for(int i = 0, length = conquer.items.Length; i < length; i++) {
				if(conquer.items[i].index != currentMapItem.index) {
					conquer.items[i].darkColor();
					conquer.items[i].setFocuseItem(false);
				}else{
					conquer.items[i].setFocuseItem(true);
				}
				conquer.items[i].hideUI();
			}
			
			if(null!=currentMapItem && !currentMapItem.isWorld())
			{
				RequestFactory.sendDungeonRequest(0,currentMapItem.index+1);
			}
			mFGHandler.sensitivity = sensitivities[2];
			break;
		}
	}
	/// <summary>
	/// Same layout as level 1 in updateMapState, but it leaves fovIndex and the weather level as
	/// they are and sends no collect request.
	/// </summary>
	public void ShitoConquerUpdate() {
		Utils.SetActive(world.conquerItem.gameObject, false);
		Utils.SetActive(conquer.gameObject, true);
		for(int i = 0, length = world.items.Length; i < length; i++) {
			world.items[i].darkColor();
			world.items[i].hideUI();
		}
		world.conquerItem.darkColor();
		world.conquerItem.hideUI();
		//关卡数据
		for(int i = 0, length = conquer.items.Length; i < length; i++) {
			conquer.items[i].resetColor();
			conquer.items[i].showUI();
			conquer.items[i].resetFocuseItem();
		}
		mFGHandler.sensitivity = sensitivities[1];
	}
	
	/// <summary>
	/// Applies the response only when its CurrentDungeonId matches currentMapItem.index+1, so a
	/// response for another item is ignored. Each model is passed with its list position.
	/// </summary>
	public void updateDungeonItems(DungeonMapResponse response) {
		if(null!=currentMapItem && !currentMapItem.isWorld() && (currentMapItem.index + 1)== response.CurrentDungeonId)
		{
			ConquerMapItem2 cmi = currentMapItem as ConquerMapItem2;
			for(int i = 0, length = response.DungeonModelResponseList.Count; i < length; i++) {
				DungeonModelResponse r = response.DungeonModelResponseList[i];
				Logger.Log("dungeon model = " + r + " / " + Time.time);
				cmi.setDungeonModelItem(r, i);
			}
		}
	}
}
