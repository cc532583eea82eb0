/*
 * Lists a map's dungeon points. Setting MapId shows the map name and starts tweens; StartMoveName
 * sends the map request and animates the name labels. The point list is rebuilt only after both
 * the name animation has ended and a response has arrived, whichever comes last. Rebuilding adds
 * one point every 0.05 s, then selects and scrolls to a current point. Entries of type 3 become a
 * reward box, which StartBoxAni enlarges and OnReward claims once boxRewardState reaches 1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.messages;

public class PointListScript: MonoBehaviour
{
	public UIGrid grid;
	public UILabel[] labelMapName; //为了能够逐字显示，所以需要两个名字显示
	public FunctionNotify objRewardBox;
	public DungeonMapViewScript MParnt;
	public GameObject objFire; //火焰图片
	public UIPanel panelPoint;
	public TweenRotation tweenBoxTip;
	public Transform[] tranMapName; //为了封装在ActiveTween里面
	
	private int mapId;
	/// <summary>
	/// True once the name tween ends; gates the rebuild together with response.
	/// </summary>
	private bool isMapNameMove = false;
	public ActiveTweenGroup[] activeTween;
	public PointRewardScript pointReward;
	private bool selectionCurrentDungeon = false;
	private DungeonMapResponse response;
	private UnityEngine.Object oPoint;
	/// <summary>
	/// Next index into DungeonModelResponseList for AddPoint.
	/// </summary>
	private int count;
	/// <summary>
	/// Alternates between 0 and 1 so UpdateBoxRun switches between waiting and playing the tip
	/// tween.
	/// </summary>
	private int boxLightCount;
	private List<PointItemScript> pointLists;
	public UISprite spriteBlack;
	public UISprite spriteTitle;
	public UILabel lblYijian;
	/// <summary>
	/// 0 until the box scale-up finishes and RewardState sets it to 1; StartBoxAni runs only at 0.
	/// </summary>
	private int boxRewardState = 0;
	
	internal int MapId
	{
		set
		{
			mapId = value;
			
			// mapId is 1-based; the name needs at least two characters, one per label.
			string name = Param.countyIntroduceName[mapId - 1];
			char[] chars = name.ToCharArray();
			labelMapName[0].text = "" + chars[0];
			labelMapName[1].text = "" + chars[1];
			
			activeTween[0].enabled = true;
			activeTween[1].enabled = true;
		}
	}
	
	private void StartMoveName()
	{
		// The response arrives later through the Response setter.
		RequestFactory.sendDungeonRequest(0, mapId, 0, 0, false, 0 ); //点击地图，发送请求

		AddMapNameMove(labelMapName[0].gameObject, tranMapName[0], null, "");
		// Only the second label gets a receiver, so EndMoveName fires once.
		AddMapNameMove(labelMapName[1].gameObject, tranMapName[1], this.gameObject, "EndMoveName");
	}

	private void AddMapNameMove( GameObject target, Transform to, GameObject eventReceiver, string callWhenFinished )
	{
		// Each call adds new tween components to the label.
		TweenPosition tp = target.AddComponent<TweenPosition>();
		tp.from = tp.transform.localPosition;
		tp.to = to.localPosition;
		tp.eventReceiver = eventReceiver;
		tp.callWhenFinished = callWhenFinished;
		tp.duration = 0.3f;
		
		TweenScale ts = target.AddComponent<TweenScale>();
		ts.from = tp.transform.localScale;
		ts.to = new Vector3(32f, 32f, 1);
		ts.duration = 0.3f;
	}
	
	private void EndMoveName(TweenPosition tp)
	{
		isMapNameMove = true;
		// If the response has not arrived yet, the Response setter rebuilds once it does.
		if( response != null )
			UpdateDungeonPoint();
	}

	public void SetTask( int _mapId, int dungeonId )
	{
		taskTargetId = dungeonId;
		MapId = _mapId;
	}
	
	public DungeonModelResponse CurrentMapMode
	{
		get;
		set;
	}
	
	public DungeonModelResponse RewardBox
	{
		get;
		set;
	}
	
	internal DungeonMapResponse Response
	{
		set
		{
			response = value;
			// Waits for the name tween, so the list does not build before the title settles.
			if( isMapNameMove )
				UpdateDungeonPoint();
		}
	}

	private void UpdateDungeonPoint()
	{
		if( pointLists == null )
			pointLists = new List<PointItemScript>();
		else
		{
			// Old items are destroyed and the list cleared, so positions from pointLists.Count
			// restart at row 0.
			foreach( PointItemScript uo in pointLists )
				GameObject.DestroyImmediate(uo.gameObject);
			pointLists.Clear();
		}
		
		// AddPointItem shows the box again if the list holds a type 3 entry.
		Utils.SetActive( objRewardBox.gameObject, false );

		oPoint = PrefabComponentManager.instance.GetPrefabComponent(Param.DUNGEON_POINTITEM);
		InitPointList();
		if( objRewardBox != null) 
			Utils.SetActive( objRewardBox.gameObject, false );
	}
	
	private void OnListRemoveEnd(TweenPosition tw)
	{
		InitPointList();
	}
	
    /// <summary>
    /// -1 means no point index and no task target chosen yet.
    /// </summary>
    int currentFightIndex = -1;
    int taskTargetId = -1;
	
	private void InitPointList()
	{
		count = 0;
		// Stops any earlier fill before restarting it from count 0.
		this.CancelInvoke("AddPoint");
        this.InvokeRepeating("AddPoint", 0.05f, 0.05f);
	}

	
	private void AddPoint()
	{
        
		// One entry per tick, so 10 entries take about 0.5 s.
		if(  count < response.DungeonModelResponseList.Count )
			AddPointItem(response.DungeonModelResponseList[count++]);
		else
		{
			count = 0;
			this.CancelInvoke("AddPoint");
			
			vInit = Vector3.zero;
			// The index equals Count when the last point was both open and captured, because the
			// rule at the capture check stores the slot after that point. Either case falls back
			// to the first point, which needs at least one non-box entry.
			if (currentFightIndex == -1 || currentFightIndex == pointLists.Count) 
			{
                                            
			    if( CurrentMapMode == null )
			            CurrentMapMode = response.DungeonModelResponseList[0];
                pointLists[0].OnFight();
				pointLists[0].gameObject.GetComponent<UICheckbox>().isChecked = true;
			}
			else
			{
				// Skipped when AddPointItem already checked an open, uncaptured point.
				if( !selectionCurrentDungeon )
				{
					pointLists[currentFightIndex].OnFight();
					CurrentMapMode = pointLists[currentFightIndex].Response;
					pointLists[currentFightIndex].gameObject.GetComponent<UICheckbox>().isChecked = true;
				}
				
				// Scrolls so lower points come into view; index 5 gives y = 2 × 135 + 46 = 316,
				// matching the 135-unit row spacing.
				if (currentFightIndex > 3) 
				{
					Vector3 moveTo = Vector3.zero;
					moveTo.y = (currentFightIndex -3)  * 135 + 46; //原先currentFightIndex是，从0开始的
					SpringPanel.Begin(panelPoint.gameObject, moveTo, 15f);
				}
			}
		}
	}
	
	private float waitTime = 0.4f;
	private float runTime = 0.2f;
	private Vector3 vInit = Vector3.zero;
	

	
	private void AddPointItem(DungeonModelResponse dm)
	{
		// Type 3 is not added to pointLists; it takes the next row slot as a reward box.
		if( dm.DungeonType == 3 )
		{
			RewardBox = dm;
			Utils.SetActive( objRewardBox.gameObject, true );
			pointReward.Response = dm.Resource;
			objRewardBox.FunctionId = 50104000 + dm.DungeonMapID;
			objRewardBox.transform.localPosition = new Vector3(0, -135 * pointLists.Count, 0);
		}
		else
		{
            // Row y is -135 times the index, so the third item sits at -270.
            PointItemScript pointItemScript = Utils.getInst(grid.gameObject, oPoint, new Vector3(0, -135 * pointLists.Count, 0)).GetComponent<PointItemScript>();
			
            pointItemScript.MParnt = MParnt;
            pointItemScript.MParnt_ = this;
            pointItemScript.Response = dm; //为每一个挑战按钮赋值信息

            // Recorded before Add, so this is the item's own index.
            if (dm.DungeonMapID == taskTargetId)
            {
                currentFightIndex = pointLists.Count;
            }

		 	pointLists.Add(pointItemScript);

			UICheckbox cb = pointItemScript.gameObject.GetComponent<UICheckbox>();
			if( cb ) cb.radioButtonRoot = this.gameObject.transform;
			
			// Recorded after Add, so it points to the slot after this item; later matches
			// overwrite it.
			if( dm.IsCanFight && dm.IsCapture && taskTargetId == -1 ) //非常重要的关系
			{
                currentFightIndex = pointLists.Count;
			}



			// An open but uncaptured point gets the fire marker and the fight state.
			if( dm.IsCanFight && !dm.IsCapture ) 
			{
				
				if( objFire != null )
				{
					Utils.SetActive( objFire, true );
				}
				objFire.transform.parent = pointItemScript.gameObject.transform;
				objFire.transform.localPosition = Vector3.zero;
				pointItemScript.OnFight();

			   	CurrentMapMode = dm;
			 
                  // Without a task, this point becomes the selection, and the flag stops AddPoint
                  // from overriding it.
                  if( taskTargetId == -1 )
                  {
                        
                     currentFightIndex = pointLists.Count-1;

                      cb.isChecked = true;
                      selectionCurrentDungeon = true;
                  }
                
                  
			}
		}
	}

	public void DelReward()
	{
		RewardBox = null;
		Utils.SetActive( objRewardBox.gameObject, false );
	}
	
	internal void UpdateMapDungeonMode( DungeonModelResponse resp )
	{
		bool hasFirePoint = false;
		// Refreshes the matching item; a change from type 4 to type 0 triggers OnFight.
		foreach( PointItemScript pis in pointLists )
		{
			if( pis.Response.DungeonMapID == resp.DungeonMapID )
			{
				byte type_old = pis.Response.DungeonType;
				pis.Response = resp;
				if( type_old == 4 && resp.DungeonType == 0 )
				{
					pis.OnFight();
				}
			}
			// The fire marker moves to the last open, uncaptured point, and is hidden if there is
			// none.
			if( pis.Response.IsCanFight && !pis.Response.IsCapture)
			{		
				objFire.transform.parent = pis.transform;
				objFire.transform.localPosition = Vector3.zero;
				hasFirePoint = true;
			}
		}
		// A claimable box update tells the parent map through IsMapBox.
		if( RewardBox != null && RewardBox.DungeonMapID == resp.DungeonMapID)
		{
			RewardBox = resp;
			if( resp.IsCanReceiveAward == true )
			{
				MParnt.IsMapBox = true;
			}
		}

		if( !hasFirePoint )
		{
			Utils.SetActive( objFire, false );
		}
	}
	
	private void UpdateBoxRun()
	{
		if( Utils.IsActive(objRewardBox.gameObject) )
		{
			// Odd ticks stop the tween for 0.4 s, even ticks play it for 0.2 s; the loop ends when
			// the box is hidden.
			boxLightCount = (boxLightCount + 1) % 2;
			if(boxLightCount == 1)
			{
				tweenBoxTip.enabled = false;
				this.Invoke("UpdateBoxRun", waitTime);
			}
			else
			{
				tweenBoxTip.Play(true);
				this.Invoke("UpdateBoxRun", runTime);
			}
		}
	}
	
	private void OnReward()
	{
        
		// Acts once the box animation is done, or when the box cannot be claimed. Claimable boxes
		// send request type 7; others toggle the detail panel.
		if( RewardBox != null && (boxRewardState == 1 || !RewardBox.IsCanReceiveAward))
		{
			if( RewardBox.IsCanReceiveAward)
			{
                // checkLoading is false only for type 4 boxes.
                SendDungeon(7, RewardBox.DungeonId, 0, RewardBox.DungeonMapID, false, RewardBox.DungeonType != 4);
			}
			else
			{
					Utils.SetActive( pointReward.gameObject, !pointReward.gameObject.active );
			}
		}		
	}

	void OnBoxPress(GameObject o)
	{
		// Pressing clears the finish callback so opening does not hide the panel; releasing sets
		// it so the reverse tween hides the panel.
		pointReward.tweenScale.eventReceiver = null;
		pointReward.tweenScale.callWhenFinished = null;
		Utils.SetActive( pointReward.gameObject, true );
		pointReward.tweenScale.Play(true);
	}
	
	void OnBoxRelease(GameObject o)
	{
		pointReward.tweenScale.eventReceiver = this.gameObject;
		pointReward.tweenScale.callWhenFinished = "EndCloseDetail";
		pointReward.tweenScale.Play(false);
	}
	
	private void EndCloseDetail()
	{
		Utils.SetActive( pointReward.gameObject, false );
	}
	
	public void SendDungeon( byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked, bool checkLoading)
	{
        
		RequestFactory.SendDungeonRequest(dungeonType, dungeonId, generalId, dungeonMapID, false, 0, checkLoading);
	}
	
	internal void StartBoxAni()
	{
		// Runs only while boxRewardState is 0. The box moves under the parent's tip object, which
		// gets its own UIPanel.
		if( boxRewardState == 0 )
		{
			MParnt.objItemTipMParnt.AddComponent<UIPanel>();
			MParnt.objItemTipMParnt.transform.localPosition = new Vector3(0, 0, -5);
			GameObject go = objRewardBox.gameObject;
			go.transform.parent = MParnt.objItemTipMParnt.transform;
			//防止击碎宝箱时的掉落和宝箱2.0（经验礼包）显示出全屏的星星
			NGUITools.MarkParentAsChanged(MParnt.objItemTipMParnt);
			
			BoxCollider bc = go.GetComponent<BoxCollider>();
			bc.center = new Vector3(0,0, -1.75f);
			// The collider is widened to 2560 × 1600, so taps across that area hit the box.
			bc.size = new Vector3(2560, 1600, 1);
			UIDragPanelContents uic = go.GetComponent<UIDragPanelContents>();
			// Stops the box from dragging with the point panel.
			if( uic ) uic.enabled = false;
			
			Vector3 v = go.transform.localPosition;
			TweenPosition position = go.AddComponent<TweenPosition>();
			
			// Moves from the current x and y at z 0 to (0, 0, -10) over 0.6 s.
			v.z = 0;
			position.from = v;
			v.x = v.y = 0;
			position.to = new Vector3(0, 0, -10);
			position.duration = 0.6f;
			position.callWhenFinished = "ShowTongGuan";
			
			Utils.SetActive(spriteBlack.gameObject, true);
			TweenAlpha alpha = spriteBlack.gameObject.AddComponent<TweenAlpha>();
			alpha.from = 0f;
			alpha.to = 0.8f;
			// The dimming starts at 0.6 s, when the move and scale finish.
			alpha.delay = 0.6f;
			alpha.duration = 0.2f;
			
			TweenScale ts = go.AddComponent<TweenScale>();
			ts.from = Vector3.one;
			ts.to = new Vector3(2f, 2f, 1);
			ts.duration = 0.6f;
			ts.eventReceiver = this.gameObject;
			// RewardState runs when the 2× scale-up ends.
			ts.callWhenFinished = "RewardState";
			ts.Play(true);
		}
	}
	
	private void ShowTongGuan()
	{
		spriteTitle.gameObject.SetActive(true);
		lblYijian.gameObject.SetActive(true);
	}
	
	//每个关卡奖励（经验、银两、元宝）显示结束
	private void RewardState(TweenScale ts )
	{
		// Setting state 1 lets OnReward claim the box.
		boxRewardState = 1;
		tweenBoxTip.Play(true);
		ShowTongGuan();
	}

}
