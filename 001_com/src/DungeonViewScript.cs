/*
 * Builds the dungeon map screen from GameCache.dungeonMapResponse by setting the background
 * texture and title, then spawning one entry per DungeonModelResponse at its Where_x/Where_y
 * position under fatherObj. If no map response is cached at start, a dungeon request is sent and
 * nothing is built until initViewInfo runs. dungeonList tracks the spawned entries; paging, reward
 * completion and deletion destroy entries and drop them from the list. Entry presses are routed by
 * DungeonType into different requests, and destroying the view clears the cached map response.
 */
using UnityEngine;
using com.think.messages;
using com.think.manager.dialog;
using System.Collections.Generic;
using com.think.io;

public class DungeonViewScript : SceneViewer
{

	public GameObject[] button;
	public UILabel DungeonName;
	public UITexture textureBackground;
	public GameObject dungeon;
	public GameObject dungeonReward;

	public GameObject fatherObj;
	/// <summary>
	/// Null until initViewInfo first runs.
	/// </summary>
	List<DungeonInfoScript> dungeonList;

    public GameObject prfabsDungeonReward;
	public GameObject objItemTipMParnt;

	private HelpMMScript hMM;
	public override void OnBack ()
	{
		base.OnBack ();
		this.SceneManager.BackScene();

	}
	protected override void _OnStart ()
	{
		base._OnStart ();
		if (GameCache.dungeonMapResponse == null) {
			RequestFactory.SendDungeonRequest(0, 0, 0, 0, false, 0, true);
		}else{
			initViewInfo ();
		}
	}

	protected override void _OnEable ()
	{
		base._OnEable ();
	}

	public void initViewInfo()
	{
		if (GameCache.dungeonMapResponse != null) {

			GameCache.CurrentDungeonId = GameCache.dungeonMapResponse.CurrentDungeonId;
			// A new material is made on each call, using the Unlit/Texture shader and the
			// background picked by DungeonImageID; for example, id 5 loads pve/background/5.
			Material shareMaterial = new Material(Shader.Find("Unlit/Texture"));
			shareMaterial.mainTexture = Utils.LoadTextureAsResource("pve/background/"+GameCache.dungeonMapResponse.DungeonImageID);
			textureBackground.material = shareMaterial;
			DungeonName.text = GameCache.dungeonMapResponse.CurrentDungeoNname;

			// The list is reused, and entries from a previous build are destroyed first, so a
			// rebuild does not stack duplicates.
			if (dungeonList == null) {
				dungeonList = new List<DungeonInfoScript> ();
			}else{
				ClearDungeonList();
			}

			foreach(DungeonModelResponse dm in GameCache.dungeonMapResponse.DungeonModelResponseList)
			{
				setDungeom(dm);
			}

		}
	}

	public DungeonModelResponse DungeonResponse {
		// Merges one entry update: the first entry with the same DungeonMapID takes the new model,
		// otherwise a new entry is spawned; matching looks only at DungeonMapID.
		set{

			bool isAdd = false;
			foreach(DungeonInfoScript dis in dungeonList){
				if(dis.DM.DungeonMapID == value.DungeonMapID){
					dis.DM = value;
					isAdd = true;
					break;
				}
			}
			if(!isAdd){
				setDungeom(value);
			}
		}
	}



	private void setDungeom(DungeonModelResponse dm){
		// DungeonType 3 uses the dungeonReward prefab and every other type the plain dungeon
		// prefab; the entry sits at the server's x/y in fatherObj's local space and reports
		// presses to this object.
		GameObject dungeonGo = Utils.getInst (fatherObj, dm.DungeonType == 3 ? dungeonReward : dungeon);
		dungeonGo.transform.localPosition = new Vector3(dm.Where_x , dm.Where_y, 0f);
		DungeonInfoScript dungeonInfo = dungeonGo.GetComponentInChildren<DungeonInfoScript>();
		dungeonInfo.DM = dm;
		dungeonInfo.Receiver = this.gameObject;
		this.dungeonList.Add(dungeonInfo);
	}



	void OnPressPrefor()
	{
		// Asks for the previous map by LastDungeonId and removes the current entries at once,
		// without waiting for the reply.
		SendDungeon (0, GameCache.dungeonMapResponse.LastDungeonId, 0, 0,false,false);
		ClearDungeonList ();
	}
	void OnPressNext()
	{
		SendDungeon (0, GameCache.dungeonMapResponse.NextDungeonId, 0, 0 ,false,false);
		ClearDungeonList ();
	}

	void ClearDungeonList ()
	{
		if (dungeonList != null && dungeonList.Count > 0) {
			foreach(DungeonInfoScript dungeonis in dungeonList){
				// Deactivating first hides the entry at once, because Destroy only takes effect at
				// the end of the frame.
				Utils.SetActive(dungeonis.gameObject, false);
				//拷贝销毁副本名称按键
				Destroy(dungeonis.gameObject);
			}	
			dungeonList.Clear();
		}
	}

	void OnDelDungeon(DungeonInfoScript dis)
	{
		// Removes one entry by reference; the cached map response is left unchanged.
		Utils.SetActive (dis.gameObject, false);
		Destroy (dis.gameObject);
		dungeonList.Remove (dis);
	}

	void OnPressDungeon (DungeonModelResponse dm)
	{
		// Types 0 and 4 store the ids and send request type 1, with the loading check on only for
		// type 0; type 1 creates a GVE fight through the request queue; type 3 stores the ids and
		// sends type 7; any other type does nothing.
		if (dm.DungeonType == 0 || dm.DungeonType == 4) {
			GameCache.dungeonMapID = dm.DungeonMapID;
			GameCache.CurrentDungeonId = dm.DungeonId;
			SendDungeon (1,dm.DungeonId ,0, dm.DungeonMapID, false, dm.DungeonType != 4);
		}else if(dm.DungeonType == 1)
        {
			RequestWrapper wrapper;
            RequestFactory.GetGVE_FightCreateRequest(out wrapper, 0, 0, dm.DungeonMapID, 0, 0, false, false);
			QueueCache.instance.sendRequest(wrapper);
        }else if(dm.DungeonType == 3)
        {
			GameCache.dungeonMapID = dm.DungeonMapID;
			GameCache.CurrentDungeonId = dm.DungeonId;
			SendDungeon (7,dm.DungeonId ,0, dm.DungeonMapID, false, true);
        }
	}

    private void SendDungeon(byte dungeonType, int dungeonId, int generalId, int dungeonMapID, bool ischecked = false,bool checkLoading=false)
    {
        RequestFactory.SendDungeonRequest(dungeonType, dungeonId, generalId, dungeonMapID,false,0,checkLoading);
    }

	void OnTianXia()
	{
		this.SceneManager.loadScene(50110);
	}

	void OnZhuCheng()
	{
		this.SceneManager.loadScene(50102);
	}
	
	void OnBiWu()
	{
		global::SceneManager.Instance.loadScene(50109);
	}

    #region //buy

    void OnBuyToken()
    {
        RequestFactory.SendBuyRequest(0, 0);
    }
    #endregion


    void NoCanFightTips()
    {
       this.SceneManager.AddTips("当前据点未解锁");
    }
    protected override void SetViewTips(UIHintListResponse response)
    {
		// A hint whose Award_id matches an entry carrying a Resource consumes that entry: the
		// reward dialog is shown, the entry destroyed, and the model with the same map and dungeon
		// id removed from the cached response so a rebuild will not recreate it.
		bool isCompl = false;
        foreach(DungeonInfoScript dungeon in dungeonList)
        {
            if(dungeon.DM.Resource != null && dungeon.DM.DungeonMapID == response.Award_id)
            {
				dungeonList.Remove(dungeon);
				isCompl = true;
				DialogManager.instance.SSS(DialogType.SSS,dungeon.DM.Resource);
				Utils.SetActive(dungeon.gameObject, false);
				//拷贝销毁副本名称按键
				Destroy(dungeon.gameObject);

                if (GameCache.dungeonMapResponse != null)
                {
                    foreach (DungeonModelResponse _dungeonModelResponse in GameCache.dungeonMapResponse.DungeonModelResponseList)
                    {
                        if (_dungeonModelResponse.DungeonMapID == dungeon.DM.DungeonMapID && _dungeonModelResponse.DungeonId == dungeon.DM.DungeonId)
                        {
                            GameCache.dungeonMapResponse.DungeonModelResponseList.Remove(_dungeonModelResponse);
                            // The break is required because the cached list was just modified
                            // inside its own foreach.
                            break;
                        }
                    }
                        

                }
                // The break is required because dungeonList was modified inside this foreach.
                break;
            }
        }
		if(!isCompl)
		{
			__listHit = response.UiHintList;
			// With no reward match, the hint list is shown instead, starting after 0.2 s and
			// repeating every 0.6 s; this method does not cancel the repeat.
			InvokeRepeating ("AddViewHitTips", 0.2f, 0.6f);
		}
    }


	protected override void AddViewHitTips()
	{
		AddViewTips (objItemTipMParnt);
	}

	public void AddHelpMM(string str)
	{
		// The helper component is looked up once and cached; if none exists under this object, the
		// text is dropped.
		if(hMM == null)
		{
			hMM = this.gameObject.GetComponentInChildren<HelpMMScript>();
		}
		if(hMM != null)
		{
			hMM.AddHelpTips(str);
		}
	}

	public override void _OnReset ()
	{
		base._OnReset ();
        if (hMM == null)
        {
            hMM = this.gameObject.GetComponentInChildren<HelpMMScript>();
        }
        if (hMM != null)
        {
            hMM.OnReset_();
        }

	}

	protected override void _OnDestroy ()
	{
        // Clearing the cache makes the next opening of this view send a fresh request in _OnStart
        // rather than reuse old data.
        if (GameCache.dungeonMapResponse != null)
        {
            GameCache.dungeonMapResponse = null;
        }
		base._OnDestroy ();
	}
}
