/*
 * Keeps a three-stage general challenge panel in step with dungeon data: a general list response
 * is split into three groups keyed 1 to 3, and the group holding the current general drives what
 * the single FightGeneralItem shows. Setting GeneralListResponse or PointModeResponse raises
 * NeedUpdateInfo and calls UpdateGeneralShowInfo unless the item's slider is moving. The flag
 * makes that method rebuild once per change, and otherwise it only refreshes the fight button.
 * GeneralEventItem supplies per-stage icons, names, backgrounds and events indexed by the same
 * 1-based group number, so a refresh returns early until it is set. The fight button object is
 * reparented onto the item whenever its visibility changes.
 */
using Thrift.Protocol;
using UnityEngine;
using com.think.data.cache;
using System.Collections.Generic;
using com.think.data.cache.player;
using System;
using com.think.scene.dungeonMap;
using com.think.messages;

public class FightGeneralList : MonoBehaviour
{
    public UIGrid grid;
    /// <summary>
    /// Generals grouped by stage key 1 to 3; regrouped only when UpdateGeneralShowInfo runs with
    /// list regrouping, and scanned by key to find the current general.
    /// </summary>
    public Dictionary<int,List<DungeonGeneralResponse>> AllModeList {get;set;}
    /// <summary>
    /// Event ids sliced with the same bounds as AllModeList, so stage N's events line up with stage
    /// N's generals.
    /// </summary>
    public Dictionary<int, int[]> AllEventList { get; set; }
    /// <summary>
    /// Raised by the response setters and cleared at the start of a full refresh, so one change
    /// causes one rebuild.
    /// </summary>
    public bool needUpdateInfo = false;
    private int count;
    private float updateTime;
    /// <summary>
    /// 1-based stage key of the group holding the current general; 0 means no group was found and
    /// skips filling the item.
    /// </summary>
    private int currentGeneralItemIndex = 1;
    public bool NeedUpdateInfo
    {
        get { return needUpdateInfo; }
        set { needUpdateInfo = value; }
    }
	
    public PointGeneralItem GeneralEventItem {get;set;}
    public int TaskTargetId { get; set; }
    /// <summary>
    /// Stores the list and requests a full refresh with regrouping. While the slider is moving the
    /// refresh is skipped and the flag stays raised for a later UpdateGeneralShowInfo call.
    /// SetShowPoint is queued so the item reappears after the refresh hides it.
    /// </summary>
    public DungeonGeneralListResponse GeneralListResponse {
        set { 
            generalList = value;
            NeedUpdateInfo = true;
            if (this.GItem != null && !this.GItem.IsSliderMove)
            {
                UpdateGeneralShowInfo(true);
            }
            this.Invoke("SetShowPoint", 0.1f);
        }
    }
    public GameObject buttonGo;
	
    /// <summary>
    /// Shows the item and queues itself again after 0.1 s, so once started it keeps reactivating
    /// the item until GItem becomes null.
    /// </summary>
    private void SetShowPoint()
    {
        if (this.GItem == null)
        {
            Debug.Log("lose GItem!");
            return;
        }
        Utils.SetActive(this.GItem.gameObject, true);
        this.Invoke("SetShowPoint", 0.1f);
    }

	public TweenPosition tpLockTip;
	public TweenAlpha taLockTip;
	public UILabel labelLockTip;
	
	private DungeonGeneralListResponse generalList;
	
	/// <summary>
	/// Copies the half-open range [startIndex, endIndex); Array.Copy throws if endIndex passes the
	/// array's length.
	/// </summary>
	private int[] SubArray(int[] a,int startIndex,int endIndex)
	{
		var b = new int[endIndex - startIndex];
		Array.Copy(a, startIndex, b, 0, endIndex - startIndex);
		return b;
	}
	
	/// <summary>
	/// Same half-open range as SubArray but builds a new list; an index beyond the list throws.
	/// </summary>
	private List<DungeonGeneralResponse> SubList(List<DungeonGeneralResponse> tList, int startIndex, int endIndex)
	{
		var b = new List<DungeonGeneralResponse>();
		for (int i = startIndex; i < endIndex; i++)
		{
			b.Add(tList[i]);
		}
		return b;
	}

    /// <summary>
    /// In each group, entries before the one whose General_id matches have their current flag
    /// cleared, and each clear triggers the item's slider update. The match gets the new model and
    /// the rest of that group is skipped, while later groups are still scanned in full. A refresh
    /// without regrouping follows.
    /// </summary>
    public DungeonGeneralModelResponse PointModeResponse
    {
        set
        {
            var newPgrs = value;
            foreach (var key in AllModeList.Keys)
            {
                var tList = AllModeList[key];
                for (int i = 0, iMax = tList.Count; i < iMax; i++)
                {
                    var dgmr = tList[i].DungeonGeneralModelResponse;
                    if (tList[i].General_id == newPgrs.General_id)
                    {
                        tList[i].DungeonGeneralModelResponse = newPgrs;
                        break;
                    }
                    else if (dgmr != null)
                    {
                        if (dgmr.IsCurrentDungeonGeneral)
                        {
                            dgmr.IsCurrentDungeonGeneral = false;
                            if (this.GItem != null)
                            {
                                this.GItem.OpenUpdateSlider();
                            }
                        }
                    }
                }
            }
            if (this.GItem == null)
            {
                Debug.Log("lose GItem!");
                return;
            }
            NeedUpdateInfo = true;
            if (this.GItem != null && !this.GItem.IsSliderMove)
            {
                UpdateGeneralShowInfo();
            }
        }
    }

    /// <summary>
    /// Moves the fight button under the item at its local origin before showing or hiding it, so it
    /// follows the item; nothing happens when either object is missing.
    /// </summary>
    public void UpdateGeneralFightTip(bool m_open)
    {
        if (buttonGo != null)
        {
            if (this.GItem != null)
            {
                buttonGo.transform.parent = GItem.transform;
                buttonGo.transform.localPosition = Vector3.zero;
                Utils.SetActive(buttonGo, m_open);
            }
        }
    }

    /// <summary>
    /// Clears the current flag on every entry with this id in all groups and asks the item to
    /// update its slider for each one cleared.
    /// </summary>
    internal void SetDungeonGeneralIsSucc(int generalId)
    {
        foreach (var key in AllModeList.Keys)
        {
            var tList = AllModeList[key];
            for (int i = 0, iMax = tList.Count; i < iMax; i++)
            {
                if (tList[i].General_id == generalId)
                {
					var newPgrs = tList[i].DungeonGeneralModelResponse;
					if (newPgrs != null)
					{
						if (newPgrs.IsCurrentDungeonGeneral)
						{
							newPgrs.IsCurrentDungeonGeneral = false;
							if (this.GItem != null)
							{
								this.GItem.OpenUpdateSlider();
							}
						}
					}
                }
            }
        }
    }

    /// <summary>
    /// When opening, this copies pgi's first background name, locks the item, sets the tip text and
    /// hides the fight button, then replays the tip and panel tweens from the start. When closing,
    /// it only resets the tip tweens.
    /// </summary>
    internal void LockPoint(string tipInfo, bool isOpen, PointGeneralItem pgi)
    {
        if (isOpen)
        {
            if (this.GItem == null)
            {
                Debug.Log("lose GItems!");
                return;
            }
            if (pgi == null)
            {
                Debug.Log("lose pgi!");
                return;
            }
            if (pgi.PointBackgroundName != null && pgi.PointBackgroundName.Length>0)
            {
                this.GItem.PointBackgroundName = pgi.PointBackgroundName[0];
            }
            
            this.GItem.LockPoint();
            if (labelLockTip != null)
            {
                labelLockTip.text = tipInfo;
            }
            this.Invoke("SetShowPoint", 0.1f);
            Utils.SetActive(buttonGo, false);
            tpLockTip.Reset();
            taLockTip.Reset();
            tpLockTip.Play(true);
            taLockTip.Play(true);
            TweenAlpha ta = this.GetComponent<TweenAlpha>();
            if (ta != null)
            {
                ta.Reset();
                ta.Play(true);
            }
        }
        else
        {
            tpLockTip.Reset();
            taLockTip.Reset();
        }
    }

    internal void CloseFightTip(bool m_close)
    {
        Utils.SetActive(buttonGo, !m_close);
    }

    /// <summary>
    /// Returns the key of the first group visited that holds a current general. If none does, the
    /// key visited last is returned, and 0 is returned for an empty or null dictionary.
    /// </summary>
    private int GetCurrentGeneralLevelIndex()
    {
        if (AllModeList == null)
        {
            Debug.Log("lose AllModeList!");
            return 0;
        }
        int index = 0;
        foreach (KeyValuePair<int, List<DungeonGeneralResponse>> kvp in AllModeList)
        {
            var tValue = kvp.Value;
            index = kvp.Key;
            if (tValue != null)
            {
                for (int i = 0; i < tValue.Count; i++)
                {
                    if (tValue[i].DungeonGeneralModelResponse != null)
                    {
                        if (tValue[i].DungeonGeneralModelResponse.IsCurrentDungeonGeneral)
                        {
                            return kvp.Key;
                        }
                    }
                }
            }
        }
        return index;
    }

    /// <summary>
    /// True once the current stage key reaches the group count, e.g. key 3 with three groups.
    /// </summary>
    public bool IsLastGeneralLevel()
    {
        if (AllModeList != null && currentGeneralItemIndex >= AllModeList.Count)
        {
            return true;
        }
        return false;
    }

    public void UpdateGeneralShowInfo(bool m_updateGeneralList = false)
    {
        // Without a pending change, only the fight button is refreshed.
        if (!NeedUpdateInfo)
        {
            if (!this.GItem.IsBeatAllGeneral())
            {
                UpdateGeneralFightTip(true);
            }
            else
            {
                UpdateGeneralFightTip(false);
            }
            return;
        }
        NeedUpdateInfo = false;

        if (this.GItem == null)
        {
            Debug.Log("lose GItem!");
            return;
        }
        if (GeneralEventItem == null)
        {
            Debug.Log("lose GeneralEventItem!");
            return;
        }

        //先隐藏 
        Utils.SetActive(this.GItem.gameObject, false);

        if (this.AllModeList == null)
        {
            this.AllModeList = new Dictionary<int, List<DungeonGeneralResponse>>();
        }
		
        if (this.AllEventList == null)
        {
            this.AllEventList = new Dictionary<int, int[]>();
        }

        // Splits N generals into N/3, then N/3 plus one more when N%3 is 2, then the rest. For 8
        // the bounds are 2 and 5, giving sizes 2, 3 and 3; for 7 the bounds are 2 and 4, giving
        // sizes 2, 2 and 3. An empty or null list keeps the old groups.
        if (m_updateGeneralList)
        {
            int generalListCount = generalList.DungeonGeneralResponseList != null ? generalList.DungeonGeneralResponseList.Count : 0;
            int retN = generalListCount / 3;
            int retR = ((generalListCount % 3) / 2);
            if(generalList.DungeonGeneralResponseList != null && generalList.DungeonGeneralResponseList.Count > 0)
            {
                AllModeList.Clear();
                AllModeList[1] = SubList(generalList.DungeonGeneralResponseList,0,retN);
                AllModeList[2] = SubList(generalList.DungeonGeneralResponseList, retN, retN*2 + retR);
                AllModeList[3] = SubList(generalList.DungeonGeneralResponseList, retN*2 + retR, generalListCount);        
            }
                
            
            // Events reuse the general bounds, so PointEvent needs at least as many entries as
            // there are generals; with no generals every slice is empty.
            if (GeneralEventItem.PointEvent != null && GeneralEventItem.PointEvent.Length > 0)
            {
                AllEventList[1] = SubArray(GeneralEventItem.PointEvent, 0,retN);
                AllEventList[2] = SubArray(GeneralEventItem.PointEvent, retN, retN*2 + retR);
                AllEventList[3] = SubArray(GeneralEventItem.PointEvent, retN*2 + retR, generalListCount);
            }

            

        }

        currentGeneralItemIndex = GetCurrentGeneralLevelIndex();
        if (currentGeneralItemIndex > 0)
        {
            // Every display field is reset first, so a stage whose source array is too short shows
            // nothing instead of the previous stage's value.
            this.GItem.ModeList = null;
            this.GItem.PointEvent = null;
            this.GItem.GeneralIcon = null;
            this.GItem.GeneralName = null;
            this.GItem.PointBackgroundName = null;
            this.GItem.PointName = null;

            if (AllModeList.ContainsKey(currentGeneralItemIndex))
            {
                this.GItem.ModeList = AllModeList[currentGeneralItemIndex];
            }

            if (AllEventList.ContainsKey(currentGeneralItemIndex))
            {
                this.GItem.PointEvent = AllEventList[currentGeneralItemIndex];
            }

            // The stage key is 1-based, so key k reads index k-1 and needs Length >= k.
            if (GeneralEventItem.GeneralIcon != null && GeneralEventItem.GeneralIcon.Length >= currentGeneralItemIndex)
            {
                this.GItem.GeneralIcon = GeneralEventItem.GeneralIcon[currentGeneralItemIndex-1];
            }

            //是否有任务
            this.GItem.ShowTaskTip((TaskTargetId > 0) ? true : false);

            if (GeneralEventItem.GeneralName != null && GeneralEventItem.GeneralName.Length >= currentGeneralItemIndex)
            {
                this.GItem.GeneralName = GeneralEventItem.GeneralName[currentGeneralItemIndex - 1];
            }
            if (GeneralEventItem.PointBackgroundName != null && GeneralEventItem.PointBackgroundName.Length >= currentGeneralItemIndex)
            {
                this.GItem.PointBackgroundName = GeneralEventItem.PointBackgroundName[currentGeneralItemIndex - 1];
            }
            if (GeneralEventItem.PointName != null && GeneralEventItem.PointName.Length >= currentGeneralItemIndex)
            {
                this.GItem.PointName = GeneralEventItem.PointName[currentGeneralItemIndex - 1];
            }
        }
		
        // The fight button shows only while some general is still unbeaten.
        if (!this.GItem.IsBeatAllGeneral())
        {
            UpdateGeneralFightTip(true);
        }
        else
        {
            UpdateGeneralFightTip(false);
        }
		
        // Replays the panel's fade so the rebuilt item fades in.
        var ta = this.GetComponent<TweenAlpha>();
		if (ta != null)
		{
			ta.Reset();
			ta.Play(true);
		}
    }

    /// <summary>
    /// Displayed stage item; most methods log and return when it is missing.
    /// </summary>
    public FightGeneralItem GItem;
}
