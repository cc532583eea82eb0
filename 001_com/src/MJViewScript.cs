/*
 * Displays a general's MiJi page, where the general's specialty type picks which attribute tab is
 * checked and highlighted and which entry of the rule-supplied MiJi list goes to mIIs. Setting
 * Response moves the two spriteYou markers under the tab for that specialty and dims the previous
 * tab. It then either requests the package from the server or, if the package is already cached,
 * calls InitView. _OnStart registers for gold, exploit and fragment changes and for package
 * updates, which refresh labels or item counts, and _OnDestroy unregisters them.
 * OnSelectionGeneral opens an MJGeneralViewScript picker, and the picker's choice returns through
 * OnActivateGeneral into Response.
 */
using UnityEngine;
using com.think.data.prefab;
using com.think.data.rule;
using System;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.data.cache;
using com.think.data.cache.general;
using com.think.data.cache.package;
using com.think.messages;

public class MJViewScript : SceneViewer, IPackageUpdater, PlayerPropertyUpdater
{
	public UILabel labelGold;
	public UILabel labelExploit;
	public UILabel labelMiJi;

	public MiJiGeneralAttributeUpdateScript MJResponse;	
	public UISprite[] spriteYou;
	public Transform[] transCheckAts;
	private UICheckbox[] checkAts;
	public SAlphaScript[] tranAttribute;
    public TweenScale[] tweemAttribute;
	public MiJiItemScript mIIs;

	private List<MiJiItem> mjList;
	private bool isInit = false;

	protected override void _OnAwake ()
	{		
		base._OnAwake ();
		// Caches one UICheckbox per transCheckAts entry, keeping checkAts index-aligned with
		// tranAttribute and tweemAttribute.
		int len = transCheckAts.Length;
		checkAts = new UICheckbox[len];
		for (int i = 0; i < len; i ++) {
			checkAts [i] = transCheckAts [i].GetComponent<UICheckbox> ();			
		}
	}

	/// <summary>
	/// Zero-based index into checkAts, tranAttribute, tweemAttribute and mjList, and Specialty_type
	/// is used directly as this index.
	/// </summary>
	private int generalSpecialtyType = 0;

	public GeneralResponse Response {
		get {
			return MJResponse.Response;
		}	
		set {
			MJResponse.Response = value;
			// On later assignments, the second marker leaves the previous tab's alpha group and
			// that tab is dimmed before switching. On the first assignment there is no earlier tab
			// to undo.
			if (isInit) {
				if (tranAttribute [generalSpecialtyType].wids.Contains (spriteYou [1])) {
					tranAttribute [generalSpecialtyType].wids.Remove (spriteYou [1]);
				}
				SetAttributeAlpha (false, generalSpecialtyType);
			}
			generalSpecialtyType = value.Specialty_type;
			spriteYou [0].transform.parent = checkAts [generalSpecialtyType].transform;
			spriteYou [0].transform.localPosition = new Vector3 (-60, 15, -0.04f);

			spriteYou [1].transform.parent = tranAttribute [generalSpecialtyType].transform;		
			spriteYou [1].transform.localPosition = new Vector3 (-384, 25, -0.04f);
			tranAttribute [generalSpecialtyType].wids.Add (spriteYou [1]);
			checkAts [generalSpecialtyType].isChecked = true;
			spriteYou [1].transform.localScale = new Vector3 (56f, 56f, 1);
			SetAttributeAlpha (true, generalSpecialtyType);
			isInit = true;
			// While piPack is null, a package request is sent instead of calling InitView.
			// UpdateItem calls InitView later, when an ADD or PutOn item with OwnerUserID 0
			// arrives.
			if (PackageManager.instance.piPack == null) {
				RequestFactory.GetPackageOperation (1, 0, 0, 0, 0);		
			} else {
				InitView ();
			}
		}
	}
    #region CHANGE ATTRIBUTE
    private void SetAttributeAlpha(bool isCurrent, int index)
    {
        // The current tab gets full alpha and the others get 0.2.
        float tv = isCurrent ? 1 : 0.2f;
        tranAttribute[index].AlphaValue = tv;
        tweemAttribute[generalSpecialtyType].Play(isCurrent);
    }

    void OnGeneralSpecialty(int keyEvent)
    {
        // keyEvent is one-based, so key 1 selects index 0. Pressing the key of the tab already
        // shown does nothing.
        if (generalSpecialtyType != keyEvent - 1)
        {
            SetAttributeAlpha(false, generalSpecialtyType);
            generalSpecialtyType = keyEvent - 1;
            SetAttributeAlpha(true, generalSpecialtyType);

            InitView();
        }
    }
    #endregion

	protected override void _OnStart ()
	{		
		base._OnStart ();
		PlayerManager.instance.Regist (Property.gold, this, true);
		PlayerManager.instance.Regist (Property.exploit, this, true);
		PlayerManager.instance.Regist (Property.fragment, this, true);
		GeneralManager.instance.regist (this);
	}

	protected override void _OnDestroy ()
	{
		PlayerManager.instance.Unregist (Property.gold, this);
		PlayerManager.instance.Unregist (Property.exploit, this);
		PlayerManager.instance.Unregist (Property.fragment, this);
		GeneralManager.instance.unregist (this);
		base._OnDestroy ();
	}

	public void UpdatePlayerProperty (Property p, object value)
	{
		if (p == Property.gold) {
			labelGold.text = Convert.ToString (value);
		} else if (p == Property.exploit) {
			labelExploit.text = Convert.ToString (value);
		} else if (p == Property.fragment) {
			labelMiJi.text = Convert.ToString (value);
		}
	}

	#region Player
	public void UpdateItem (IUpdateItem item, UpdateType type)
	{
		if (type == UpdateType.PutOn || type == UpdateType.ADD) {
			if (item.GetUpdateItemType () == UpdateItemType.Item) {
				PackageItem pi = item as PackageItem;
				if (pi.OwnerUserID == 0) {		
					InitView ();
				}
				
			} else if (item.GetUpdateItemType () == UpdateItemType.MJItem) {			
				UPdateItenNums ();
			} else if (item.GetUpdateItemType () == UpdateItemType.General) {
				GeneralItem gitem = item as GeneralItem;
				if (MJResponse.Response != null) {					
					if (gitem.Response.General_id == MJResponse.Response.General_id) {
						MJResponse.Response = gitem.Response;						
					}
				}
			}
		} else if (type == UpdateType.Intensify) {
			if (item.GetUpdateItemType () == UpdateItemType.MJItem) {
				UPdateItenNums ();
			}
		} else if (type == UpdateType.phases) {
			if (item.GetUpdateItemType () == UpdateItemType.MJItem) {
				// After a phases update, the count refresh is delayed 0.2 seconds through Invoke
				// by method name, so the name string must match UPdateItenNums.
				Invoke ("UPdateItenNums", 0.2f);
			}
		}
	}

	private void UPdateItenNums ()
	{
		mIIs.UpdateItemNums ();
	}

	private void InitView ()
	{
		if (mjList == null) {
			// The MiJi list is fetched from RuleManager only once and then reused.
			mjList = RuleManager.instance.GetMiJiList ();			
		}
		// Requires MJResponse.Response to be set, and mjList must hold an entry for every
		// specialty index.
		mIIs.GeneralId = MJResponse.Response.General_id;
		mIIs.MJItem = mjList [generalSpecialtyType];
		mIIs.MParnt = this;
	}

	public void UpdateItemList (List<IUpdateItem> items)
	{
	}
	#endregion

	private void OnSelectionGeneral ()
	{
		// The picker opens only while a general is shown, and that general is left out of its
		// list.
		if (Response != null) {			
			UnityEngine.Object o = PrefabComponentManager.instance.GetPrefabComponent (Param.MIJI_GENERAL);
			GameObject sGo = Utils.getInst (gameObject, (GameObject)o);
			MJGeneralViewScript mgvs = sGo.GetComponent<MJGeneralViewScript> ();
			if (mgvs) {
				mgvs.ParentViewer = gameObject;
				mgvs.CurrentGeneralId = Response.General_id;
			}
		}
	}

	/// <summary>
	/// Receives the picker's choice, because the picker's default FunctionName is this method's
	/// name.
	/// </summary>
	private void OnActivateGeneral (GeneralResponse general)
	{
		Response = general;
	}
}
