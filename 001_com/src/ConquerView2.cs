/*
 * Switches the scene into conquest mode when enabled and back to world mode in Release. Awake
 * hands each ConquerMapItem2 its map entry by position. OnEnable marks each province Win, Current
 * or Locked against the player's progress, then resizes the camera boundaries, hides the world
 * object and shows clouds and birds. Release undoes each of those steps and sets
 * GameCache.IsConquer back to false.
 */
using UnityEngine;

using com.think.game.map;
using com.think.data.cache.player;

public class ConquerView2 : MonoBehaviour {
	public static ConquerView2 instance= null;
	void Awake(){
		instance= this;
		
		MapDataManager.DataMap data= MapDataManager.instance.Data;
		
		// Items past the end of data.conquer keep whatever Data they already had.
		for(int i=0, n=items.Length; i<n; i++){
			if(i<data.conquer.Count){
				items[i].Data=data.conquer[i];
			}
		}
	}
	void OnEnable(){

		// Converts the stored map id to a zero-based index. For example, stored 3 gives 2: item
		// index 2 is Current, indexes 0 and 1 are Win, and higher indexes are Locked.
		int mapId= PlayerManager.instance.ConquerCurrentMapId-1;
		for(int i=0, n=items.Length; i<n; i++){
			if(items[i].index==mapId){
				items[i].setState(ProvinceState.Current, false);
			}else if(items[i].index<mapId){
				items[i].setState(ProvinceState.Win, false);
			}else{
				items[i].setState(ProvinceState.Locked, false);
			}
		}
		
		// Found lazily and cached; Release searches from the grandparent instead if OnEnable never
		// cached it.
		if(mBoundaries == null){
			mBoundaries =  transform.parent.Find("Camera Motion Boundaries");
		}
		
		mBoundaries.localScale=new Vector3(300,300,2000);
		mBoundaries.localPosition= new Vector3(-236.6247f,-447.85f,463.4123f);
		
		
		WorldTianXia.SetActive(false);
		
		if(mYun){
			mYun.SetActive(true);
		}
		
		for(int i=0;i<mBirds.Length;i++)
		{
			mBirds[i].SetActive(true);
		}
		
		GameCache.IsConquer= true;	
		
		MainUI.instance.SpriteToConquer();
	}
	
	public void Release(){
		// Each item is released before the world view is restored.
		for(int i=0, n=items.Length; i<n; i++){
			items[i].Release();
		}
		
		WorldTianXia.SetActive(true);
		
		if(mYun){
		mYun.SetActive(false);
		}
		
		for(int i=0;i<mBirds.Length;i++)
		{
			mBirds[i].SetActive(false);
		}
		
		GameCache.IsConquer= false;			
		
		
		if(mBoundaries == null){
			
			mBoundaries =  transform.parent.parent.Find("Camera Motion Boundaries");
		}
			
		mBoundaries.localScale=new Vector3(1000,750,2000);
		mBoundaries.localPosition= new Vector3(-142.9859f,-311.0164f,463.4123f);
		
		MainUI.instance.SpriteToWorld();
	}
	
	
	public ConquerMapItem2[] items;
	
	private Transform mBoundaries;

	public GameObject WorldTianXia;
	public GameObject mYun;
	public GameObject[] mBirds;
}
