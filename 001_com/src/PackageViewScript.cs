/*
 * Drives the package screen. It builds one cell per bag slot and uses the equipment slots of the
 * selected general. It fills them from PackageManager's cached PackageItem data, or requests that
 * data, and refreshes them when UpdateItem receives update, delete or add notifications. Player
 * actions arrive through message-style handlers (the OnActivatePackageItem overloads,
 * OperationItem, dialog callbacks) and become package requests through SendPackage and
 * RequestFactory. currentGeneral is shared state: most operations return early without it, and
 * equipment-slot updates apply only to that general's items. The bag filter in packageType decides
 * which bag cells are active and how they are renamed for ordering in the grid.
 */
using System;
using System.Collections.Generic;
using com.think.data.cache;
using com.think.data.cache.general;
using com.think.data.cache.package;
using com.think.data.cache.player;
using com.think.data.rule;
using com.think.io;
using com.think.manager.dialog;
using com.think.messages;
using UnityEngine;

public class PackageViewScript : SceneViewer, IPackageUpdater, IGeneralUpdater, IGeneralAttriUpdater {

	/// <summary>
	/// Operation codes passed to OperationItem; a value with no matching case there falls through
	/// and returns true.
	/// </summary>
	public const int Event_Use = 1;
	public const int Event_Wear = 2;
	public const int Event_Off = 3;
	public const int Event_Del = 4;
	public const int Event_Up = 5;
	public const int Event_Replace = 8;
	public const int Event_Buy = 6;
	public const int Event_Buy2 = 7;
	public const int Event_USE10 = 8;

	public GeneralResponse currentGeneral { get; set; }

	public NewGeneralAttribute generalAttributes;
	public UIPanel dragPanel;
	public UIGrid tablePackage;
	public GameObject prefabPackageItemCell;
	public GameObject prefabPackageItemData;

	/// <summary>
	/// Equipment slots set in the inspector; InitBodyPackage gives slot i the Index i, and body
	/// item responses use their Index directly as the position in this array.
	/// </summary>
	public PackageItemCellViewScript[] bodyCells;
	/// <summary>
	/// One cell per bag slot, created in InitPackage; array position equals the cell's Index, and
	/// bag item responses use their Index directly as the array position.
	/// </summary>
	private PackageItemCellViewScript[] packageCells;
	public Transform TransformAttribute;
	private List<GameObject> packageList;
	private List<UICheckbox> bodyList;
	public PackageItemCellViewScript cellBody;
	public PackageItemCellViewScript cellPack;

	public Transform transShopButton;
	public Transform cachedTransShopButtonParent;

	public GameObject itemLight;

	private bool isInitBodyCell = false;
	private bool isInitPackageCell = false;

	/// <summary>
	/// Drag panel position and clip range captured on awake and restored by OnSwitchPackage, so a
	/// new filter starts from the initial scroll.
	/// </summary>
	private Vector3 v3Panel;
	private Vector4 v4Panel;
	private FrameWorkViewScript frameWork;
	private List<string> attributeLists;

	/// <summary>
	/// Auto-buy rule chosen by CheckAutoBuyItem. It is held while the confirmation dialog is open,
	/// read by SendBuyItem, and cleared by both dialog callbacks.
	/// </summary>
	private AutoBuyItem abi;

	private string packName = "pack-00";
	/// <summary>
	/// The placeholders listed in buyKey are replaced, in order, by the price, the currency name
	/// and the item name in CheckAutoBuyItem.
	/// </summary>
	private string autoBuyItemTip = "是否花费&%购买[ff0000]#[-]？";
	private string[] buyKey = { "&", "%", "#" };
	/// <summary>
	/// Indexed by the MoneyType value cast to int.
	/// </summary>
	private string[] priceNames = { "元宝", "铜钱", "军功" };
	private string noEnouthTip = "不足！";

	/// <summary>
	/// Current bag filter, compared against PackageCells constants in isCanPass and
	/// OnSwitchPackage.
	/// </summary>
	private int packageType = 1;

	protected override void _OnAwake(){
		base._OnAwake();
		v3Panel = dragPanel.transform.localPosition;
		v4Panel = dragPanel.clipRange;
	}

	/// <summary>
	/// Builds both cell sets before registering with GeneralManager, so notifications never reach
	/// unbuilt cells. It tags the two extra cells with their types and turns off the framework's
	/// immediate fight capacity refresh; OnActivateGeneral and AddAttributeTip trigger that refresh
	/// explicitly.
	/// </summary>
	protected override void _OnStart(){
		base._OnStart ();

		InitPackage();
		InitBodyPackage();

		cellBody.Type = 101;
		cellBody.PackageViewer = this;
		cellPack.Type = 100;
		cellPack.PackageViewer = this;

		GeneralManager.instance.regist(this);
		
		frameWork = this.GetComponentView<FrameWorkViewScript>();
		frameWork.IsImmediateFightCapaCity = false;

		if(BuildInfoViewScript.Exists){
			BuildInfoViewScript.Instance.OnBack();
		}
	}
	
	
	protected override void _OnDestroy(){
		GeneralManager.instance.unregist(this);
		base._OnDestroy();
	}

	/// <summary>
	/// Pads the index to three digits by trimming zeros from packName, so names order by index: 7
	/// gives "pack-007", 42 gives "pack-042", 123 gives "pack-123".
	/// </summary>
	private string NameConversion(int index){
		string prefix = null;
		if(index < 10){
			prefix = packName;
		}else if(index >= 10 && index < 100){
			prefix = packName.Substring(0, packName.Length - 1);
		}else{
			prefix = packName.Substring(0, packName.Length - 2);
		}
		return prefix + index;
	}

	/// <summary>
	/// Instantiates maxPackBoxNum cells under the grid; slots at or beyond PlayerBagUnLoackMaxNum
	/// start locked. Without a cached bag a request is sent and the cells are filled later through
	/// UpdateItem; otherwise cached goods are placed by their Index.
	/// </summary>
	private void InitPackage(){
		packageCells = new PackageItemCellViewScript[PackageManager.maxPackBoxNum];
		for(int i = 0; i < PackageManager.maxPackBoxNum; i++){
			GameObject item = Utils.getInst(tablePackage.gameObject, prefabPackageItemCell);
			UICheckbox check = item.GetComponent<UICheckbox>();
			// Rooting every checkbox at this screen makes all cells act as one radio group.
			check.radioButtonRoot = base.gameObject.transform;
			PackageItemCellViewScript dragDropItem = item.GetComponent<PackageItemCellViewScript>();
			dragDropItem.name = NameConversion(i);
			dragDropItem.PackageViewer = this;
			dragDropItem.Index = i;
			dragDropItem.Type = PackageCells.PACKAGE_POSITION;
			dragDropItem.IsLock = i >= PackageManager.PlayerBagUnLoackMaxNum;
			packageCells[i] = dragDropItem;
		}
		
		tablePackage.Reposition();

		if(PackageManager.instance.piPack == null || PackageManager.instance.piPack.Bags == null){
			SendPackage( 1 , 0, 0, 0, 0);
		}else{
			foreach(GoodsItem goodsItem in PackageManager.instance.piPack.Bags){
				packageCells[goodsItem.Response.Index].Response = goodsItem.Response;
			}
		}
	}

	/// <summary>
	/// Unlocks cells from 8 up to the unlocked count, clears every cell's displayed item, then
	/// refills from pi, so cells whose items are gone stay empty. An unlocked count of 12 unlocks
	/// cells 8 to 11.
	/// </summary>
	public void UpdatePackage(PackageItem pi){
		if(PackageManager.PlayerBagUnLoackMaxNum > 8){
			for(int i = 8; i < PackageManager.PlayerBagUnLoackMaxNum; i++){
				packageCells[i].IsLock = false;
			}
		}
		foreach(PackageItemCellViewScript cell in packageCells){
			if(cell.dataViewer != null){
				cell.dataViewer = null;
			}
		}
		if(pi != null && pi.Bags != null){
			foreach(GoodsItem goodsItem in pi.Bags){
				PackageItemCellViewScript cell = packageCells[goodsItem.Response.Index];
				cell.Response = goodsItem.Response;
			}
		}
	}

	/// <summary>
	/// Only ever removes locks: a locked cell stays locked while its Index is at or above the
	/// unlocked count.
	/// </summary>
	public void UpdateUnLock(){
		foreach(PackageItemCellViewScript cell in packageCells){
			if(cell.IsLock){
				cell.IsLock = cell.Index >= PackageManager.PlayerBagUnLoackMaxNum;
			}
		}
	}

	/// <summary>
	/// Linear search of the cached bag; returns null when there is no cache or no item has that
	/// Index.
	/// </summary>
	public BagResponse getBagResponseInPackageByIndex(int index){
		if(PackageManager.instance.piPack != null && PackageManager.instance.piPack.Bags != null){
			foreach(GoodsItem goodsItem in PackageManager.instance.piPack.Bags){
				if(goodsItem.Response.Index == index){
					return goodsItem.Response;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Selecting a general also drops any queued attribute tips and their pending Invoke, so tips
	/// meant for the previous general are not shown.
	/// </summary>
	private void OnActivateGeneral(GeneralResponse general){
		currentGeneral = general;
		generalAttributes.Response = general;
		
		UpdateBodyPackage(general);
		
		frameWork.ImmediateFightCapaCity();

		if(attributeLists != null){
			attributeLists.Clear();
		}
		CancelInvoke("AddAttributeTip");		
	}
	
	/// <summary>
	/// Refetches the general from GeneralManager so the attribute scene receives the latest data.
	/// </summary>
	private void OnGeneralAttribute(){
		if(currentGeneral != null){
			currentGeneral = GeneralManager.instance.GetGeneralById(currentGeneral.General_id);
			GeneralAttributeViewScript gavs = this.SceneManager.loadScene<GeneralAttributeViewScript>(60038);
			if(gavs){
				gavs.Response = currentGeneral;
			}
		}
	}

	/// <summary>
	/// Only deleting the selected general clears the equipment slots and the attribute panel.
	/// </summary>
	private void OnDeleteGeneral(GeneralResponse general){
		if(currentGeneral != null && currentGeneral.General_id == general.General_id){
			InitBodyPackage();
			generalAttributes.Response = null;
			currentGeneral = null;
		}
	}

	/// <summary>
	/// The first call configures the cells and later calls only clear them. bodyCells must have at
	/// most six entries, one per placeholder sprite name.
	/// </summary>
	private void InitBodyPackage(){
		if(!isInitBodyCell){
			isInitBodyCell = true;
			string[] spriteNames = new string[]{"10002",
				"10001",
				"10003",
				"10004",
				"10005",
				"10006"
			};
			for(int i = 0, length = bodyCells.Length; i < length; i++){		
				bodyCells[i].name = "body-" + i;
				bodyCells[i].PackageViewer = this;
				bodyCells[i].Index = i;
				bodyCells[i].Type = PackageCells.BODY_POSITION;
				bodyCells[i].SetSpriteName(spriteNames[i], false);
			}
		}else{
			for(int i = 0, length = bodyCells.Length; i < length; i++){
				bodyCells[i].dataViewer = null;
			}
		}
	}

	/// <summary>
	/// Slot 0's placeholder depends on soldier type. Cached equipment is shown at once; otherwise a
	/// request for this general is sent and the reply arrives through UpdateItem.
	/// </summary>
	private void UpdateBodyPackage(GeneralResponse general){
		bodyCells[0].SetSpriteName(getSpriteNameBodyWeaponBySoldiderType(general.Soldiers_type), false);

		PackageItem pi = PackageManager.instance.GetPackageItemByOwnerUserId(general.General_id);
		if(pi != null && pi.Bags != null){
			UpdateBodyPackage(pi);
		}else{
			SendPackage( 0, general.General_id, 0, 0, 0);
		}
	}
	
	/// <summary>
	/// Shield and upgraded shield troops get a different weapon placeholder from every other type.
	/// </summary>
	private string getSpriteNameBodyWeaponBySoldiderType(byte soldiers_type){
		if(soldiers_type == SoldiderType.SHIELD || soldiers_type == SoldiderType.UPSHIELD){
			return "10007";
		}else{
			return "10002";
		}
	}

	/// <summary>
	/// Clears every equipment slot before placing pi's goods by Index, so removed items do not
	/// linger.
	/// </summary>
	private void UpdateBodyPackage(PackageItem pi){
		foreach(PackageItemCellViewScript cell in bodyCells){
			cell.dataViewer = null;
		}
		if(pi != null && pi.Bags != null){
			foreach(GoodsItem goodsItem in pi.Bags){
				PackageItemCellViewScript cell = bodyCells[goodsItem.Response.Index];
				cell.Response = goodsItem.Response;
			}
		}
	}

	/// <summary>
	/// Ignores updates for any general other than the selected one.
	/// </summary>
	public void UpdateGeneralResponse(GeneralResponse general){
		if(currentGeneral != null && general.General_id == currentGeneral.General_id){
			UpdateBodyPackage(general);
			generalAttributes.Response = general;
			currentGeneral = general;
		}
	}

	/// <summary>
	/// Shows queued tips one at a time by removing the head and re-invoking itself after half a
	/// second; once empty it recomputes fight capacity. Three queued names show at 0, 0.5 and 1.0
	/// s, and capacity refreshes at 1.5 s.
	/// </summary>
	private void AddAttributeTip(){
		if(attributeLists != null && attributeLists.Count > 0){
			AddViewTip(Param.OTHER_Tip5, TransformAttribute.gameObject, attributeLists[0]);
			attributeLists.RemoveAt(0);
			Invoke("AddAttributeTip", 0.5f);
		}else{	
			if(frameWork != null){
				frameWork.ImmediateFightCapaCity();
			}
		}
	}
	
	/// <summary>
	/// A locked bag cell sends an unlock request for its index instead of opening details; an empty
	/// cell does nothing.
	/// </summary>
	private void OnActivatePackageItem(PackageItemViewScript pivs){
		if(pivs.Type == PackageCells.PACKAGE_POSITION && pivs.IsLock){
			SendPackage(PackageOps.UnLock,0, 0, (short)pivs.Index, 0);
			return;
		}
		if(pivs.Response != null){
			ItemDetailViewScript packageItemDetailViewScript = this.SceneManager.loadScene<ItemDetailViewScript>(60008);
			if(packageItemDetailViewScript){
				packageItemDetailViewScript.PackageViewer = this;
				packageItemDetailViewScript.Type = pivs.Type;
				packageItemDetailViewScript.Response = pivs.Response;
			}
		}
	}

	/// <summary>
	/// Highlights the locked cells below the given selection: with selection 10, locked cells 8 and
	/// 9 light up but 10 and above do not.
	/// </summary>
	private void hightlightLockCell(int selection){
		foreach(PackageItemCellViewScript cell in packageCells){
			if(cell.IsLock && cell.Index < selection){
				cell.hightLight();
			}
		}
	}
	
	/// <summary>
	/// Empty equipment slot with a general selected: offers an auto-buy. Filled cell: opens details
	/// using the type of the cell that actually holds the data view.
	/// </summary>
	private void OnActivatePackageItem(PackageItemCellViewScript picvs){
		if(picvs.Type == PackageCells.PACKAGE_POSITION && picvs.IsLock){
			SendPackage(PackageOps.UnLock,0, 0, (short)picvs.Index, 0);
			return;
		}
		if(picvs.dataViewer == null ){
			if(picvs.Type == PackageCells.BODY_POSITION // 身体装备栏
			   && currentGeneral != null){ // 有武将
				CheckAutoBuyItem(picvs.Index);
			}	
		} else {
			ItemDetailViewScript packageItemDetailViewScript = this.SceneManager.loadScene<ItemDetailViewScript>(60008);
			if(packageItemDetailViewScript){
				packageItemDetailViewScript.PackageViewer = this;
				packageItemDetailViewScript.Type = picvs.dataViewer.CellViewer.Type;
				packageItemDetailViewScript.Response = picvs.dataViewer.Response;
			}
		}
	}
	
	private void CheckAutoBuyItem(int _index){
		// Slot 0 of a shield or upgraded-shield general looks up key 100 in autoBuyItemMap; any
		// other slot uses its own index, for example slot 3 uses key 3.
		int itemIndex = (_index == 0) && ((currentGeneral.Soldiers_type == SoldiderType.SHIELD) || (currentGeneral.Soldiers_type == SoldiderType.UPSHIELD)) ? 100 : _index;
		// With no rule for the key nothing is shown.
		if(RuleManager.instance.autoBuyItemMap.TryGetValue(itemIndex, out abi)){
			string type = null;
			float priceValue = 0;
			// priceValue holds the player's amount of the rule's currency and is compared against
			// the rule's price below.
			if(abi.priceType == MoneyType.Gold){
				priceValue = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.gold));
				type = priceNames[(int)abi.priceType];
			}else if(abi.priceType == MoneyType.Money){
				priceValue = Convert.ToInt64(PlayerManager.instance.GetProperty(Property.money));
				type = priceNames[(int)abi.priceType];
			}else if(abi.priceType == MoneyType.Exploit){
				priceValue = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.exploit));
				type = priceNames[(int)abi.priceType];
			}
			if(priceValue < abi.priceValue ){
				this.SceneManager.AddTips(type + noEnouthTip);
				return;
			}
			string str = Utils.replace(autoBuyItemTip, buyKey, new string[]{ Convert.ToString(abi.priceValue), type,abi.itemName });
			// The dialog calls SendBuyItem or OnCanelBuyItem on this object by name.
			DialogManager.instance.OpenDialog(str, gameObject, "SendBuyItem", "OnCanelBuyItem");
		}
	}
	
	/// <summary>
	/// Buys abi.itemId for the selected general and clears the rule.
	/// </summary>
	private void SendBuyItem(){
		RequestFactory.GetPackageOperation( PackageOps.Buy , currentGeneral.General_id, abi.itemId, 0, 0);
		abi = null;
	}
	
	private void OnCanelBuyItem(){
		abi = null;
	}

	/// <summary>
	/// Uses the cell viewer's type so details act on the cell holding the item.
	/// </summary>
	private void OnActivatePackageItem(PackageItemDataViewScript pidvs){
		ItemDetailViewScript packageItemDetailViewScript = this.SceneManager.loadScene<ItemDetailViewScript>(60008);
		if(packageItemDetailViewScript){
			packageItemDetailViewScript.PackageViewer = this;
			packageItemDetailViewScript.Type = pidvs.CellViewer.Type;
			packageItemDetailViewScript.Response = pidvs.Response;
		}
	}

	/// <summary>
	/// Returns false without a selected general, for a rejected wear, or when unequipping into a
	/// full bag; every other path returns true after sending its request or starting its scene
	/// change.
	/// </summary>
	public bool OperationItem(int opType, BagResponse item ) {
		if( currentGeneral == null ) return false;
		switch( opType ) {
		// Uses at most ten at once: 25 in stock uses 10, and 4 in stock uses 4.
		case Event_USE10:
			int count = 1;
			if( item.Nums > 10 ) {
				count = 10;
			}else{
				count = item.Nums;
			}
			SendPackage( PackageOps.UseGoods, currentGeneral.General_id, item.InstanceID, item.Index,count);
			break;
		case Event_Use :
			SendPackage( PackageOps.UseGoods, currentGeneral.General_id, item.InstanceID, item.Index,1);
			break;
		case Event_Wear :
			return wear(item,currentGeneral);
		case Event_Off :
			// Occupied bag entries are compared with unlocked slots: 12 items in 12 unlocked slots
			// counts as full.
			int bagNum = PackageManager.instance.piPack.Bags.Count;
			
			if(bagNum < PackageManager.PlayerBagUnLoackMaxNum){
				SendPackage( PackageOps.UnDress , currentGeneral.General_id, item.InstanceID, item.Index , 0);
			}else{
				global::SceneManager.Instance.AddTips("背包已满");
				return false;
			}
			break;
		// Only bag items (GeneralID 0) are looked up. The item and shop button are moved under
		// DragDropRoot with z set to 0 so both share one plane. The item then tweens to the
		// button, and OnSelItemToShop sends the sale when the tween finishes.
		case Event_Del :
			PackageItemDataViewScript cell = null;
			if(item.GeneralID == 0){
				cell = packageCells[item.Index].dataViewer;
			}
			
				if(cell != null ){
					cell.gameObject.transform.parent = DragDropRoot.root;
					// Saved so OnSelItemToShop can put the shop button back under its parent.
					cachedTransShopButtonParent = transShopButton.parent;
					transShopButton.parent = DragDropRoot.root;
					
					Vector3 v3Cell = cell.transform.localPosition;
					v3Cell.z = 0;
					cell.transform.localPosition = v3Cell;
					Vector3 v3Trans = transShopButton.localPosition;
					v3Trans.z = 0;
					transShopButton.localPosition = v3Trans;
					
					BroadcastMessage("CheckParent", SendMessageOptions.DontRequireReceiver);
					
					cell.packTween.from = cell.gameObject.transform.localPosition;
					cell.packTween.to = transShopButton.localPosition;
					cell.packTween.eventReceiver = base.gameObject;
					cell.packTween.callWhenFinished = "OnSelItemToShop";
					cell.packTween.enabled = true;
					cell.packScal.enabled = true;
				}
			
			break;
			
		case Event_Up:
			// Stores the item id for the upgrade scene before loading it, then closes this screen.
			GameCache.upgradeItemId =item.ItemDetail.ItemId;
			this.SceneManager.loadScene(60020);
			OnBack();
			break;
		}
		return true;
	}


	/// <summary>
	/// When requiedVocation is set it is a comma-separated list of soldier types that must parse as
	/// bytes and include the general's type; "1,3" accepts a type 3 general. Without it any general
	/// may wear the item.
	/// </summary>
	public bool wear(BagResponse item, GeneralResponse general){
		bool canWear = true;
		if(item.ItemDetail.__isset.requiedVocation){
			string[] soidersType = item.ItemDetail.RequiedVocation.Split(',');
			int length = soidersType.Length;
			canWear = false;
			for(int i = 0; i < length; i++){
				byte temp = byte.Parse(soidersType[i]);
				if(temp == general.Soldiers_type){
					canWear = true;
					break;
				}
			}
		}
		if(canWear){
			SendPackage( PackageOps.WearEquiment , general.General_id, item.InstanceID, item.Index, 0 );
			return true;
		}else{
			DialogManager.instance.OpenMessage("职业不符,请选择合适武器", null);
			return false;
		}
		
	}
	
	/// <summary>
	/// Moves the item to bagIndex with no general id; the overload below uses ReplaceByGeneral with
	/// the given general.
	/// </summary>
	public void ReplaceItemInBag(int opType, BagResponse item, short bagIndex){
		SendPackage( PackageOps.Replace , 0, item.InstanceID, bagIndex, 0);
	}

	public void ReplaceItemInBag(int opType, int generalId, BagResponse item, short bagIndex) {
		SendPackage(PackageOps.ReplaceByGeneral ,generalId , item.InstanceID, bagIndex, 0);
	}

	/// <summary>
	/// Single path for package requests; num defaults to 0 for operations that need no count.
	/// </summary>
	public void SendPackage( byte operationType,int generalId , int itemInstanceId , short bagIndex , int num = 0){
		RequestFactory.GetPackageOperation( operationType, generalId, itemInstanceId, bagIndex, num );
	}
	
	/// <summary>
	/// Asks for the bag to be sorted.
	/// </summary>
	private void Arrangement(){
		RequestFactory.GetPackageOperation( PackageOps.Sort , 0, 0, 0, 0);
	}
	
	/// <summary>
	/// Queues a generals request for the selected general.
	/// </summary>
	private void OnArrage(){
		if(currentGeneral != null){
			RequestWrapper rw;
			RequestFactory.GetGeneralsOperation(out rw,currentGeneral.General_id,false);
			QueueCache.instance.sendRequest(rw);
		}
	}
	
	
	/// <summary>
	/// Dispatches notifications by change type and item kind; only goods have delete and add
	/// handling.
	/// </summary>
	public void UpdateItem(IUpdateItem item, UpdateType type){
		if(type == UpdateType.UPDATE){
			if(item.GetUpdateItemType() == UpdateItemType.PACKAGE){
				PackageItem pi = item as PackageItem;
				// OwnerUserID 0 is the bag; any other owner is a general, applied only when that
				// general is selected.
				if(pi.OwnerUserID == 0){
					UpdatePackage(pi);
				}else{
					if(currentGeneral != null && pi.OwnerUserID == currentGeneral.General_id){
						UpdateBodyPackage(pi);
					}
				}
			}else if(item.GetUpdateItemType() == UpdateItemType.GOODS){
				GoodsItem gi = item as GoodsItem;
				// GeneralID 0 places the item in the bag cell at its Index; otherwise it goes to
				// the matching equipment slot of the selected general.
				if(gi.Response.GeneralID == 0){
					PackageItemCellViewScript pics = packageCells[gi.Response.Index];
					pics.Response = gi.Response;
				}else if(currentGeneral != null && gi.Response.GeneralID == currentGeneral.General_id){
					PackageItemCellViewScript pics = bodyCells[gi.Response.Index];
					pics.Response = gi.Response;
				}
			}else if(item.GetUpdateItemType() == UpdateItemType.GENERAL){
				GeneralItem gi = item as GeneralItem;
				if(generalAttributes.Response != null && generalAttributes.Response.General_id == gi.Response.General_id){
					generalAttributes.Response = gi.Response;
				}
			}else if(item.GetUpdateItemType() == UpdateItemType.GENERALATTRIBUTE){
				// Queues the changed property names and starts the tip chain in AddAttributeTip.
				GeneralAttribItem gai = item as GeneralAttribItem;
				if(currentGeneral != null && gai.GeneralId == currentGeneral.General_id){
					if(attributeLists == null){
						attributeLists = new List<string>();
					}
					for(int i = 0, j = gai.propertyName.Count; i < j; i++){
						attributeLists.Add(gai.propertyName[i]);
					}
					if(attributeLists.Count > 0){
						AddAttributeTip();
					}
				}
			}
		}else if(type == UpdateType.DELETE){
			PackageItemCellViewScript pis = null;
			if(item.GetUpdateItemType() == UpdateItemType.GOODS){
				GoodsItem gi = item as GoodsItem;
				// isCanPass runs before dataViewer is cleared, so it judges the deleted item's
				// type. Under a filter other than the full bag a matching cell is hidden and the
				// grid repositioned.
				if(gi.Response.GeneralID == 0){
					int index = gi.Response.Index;
					bool canPass = isCanPass(packageCells[index], packageType );
					pis = packageCells[index];
					pis.dataViewer = null;
					if(canPass && packageType != PackageCells.BAG_POSITION){
						Utils.SetActive(packageCells[index].gameObject, false);
						tablePackage.Reposition();
					}
				}else{
					// Destroys the slot's data view only when it belongs to the same general as
					// the deleted item.
					foreach(PackageItemCellViewScript p in bodyCells){
						if(p.Index == gi.Response.Index){
							pis = p;
							PackageItemDataViewScript pidvs = p.GetComponentInChildren<PackageItemDataViewScript>();
							if(pidvs != null && pidvs.Response != null && pidvs.Response.GeneralID == gi.Response.GeneralID){
								GameObject.Destroy(pidvs.gameObject);
								p.dataViewer = null;
								break;
							}
						}
					}
				}
			}
		}else if(type == UpdateType.ADD && item.GetUpdateItemType() == UpdateItemType.GOODS){
			// Bag additions are shown or hidden by the current filter; equipment additions apply
			// only for the selected general and light the slot.
			GoodsItem gi = item as GoodsItem;
			if(gi.Response.GeneralID == 0){
				int index = (int)gi.Response.Index;
				packageCells[index].Response = gi.Response;
				if(isCanPass(packageCells[index], packageType) ){
					Utils.SetActive(packageCells[index].gameObject,true);
				}else{
					Utils.SetActive(packageCells[index].gameObject,false);
				}
				tablePackage.Reposition();
			}else{
				if(currentGeneral != null && gi.Response.GeneralID == currentGeneral.General_id){
					bodyCells[gi.Response.Index].Response = gi.Response;
					bodyCells[gi.Response.Index].OpenLight();
				}
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Forwards to the FunctionNotify on cellPack when both exist.
	/// </summary>
	private void CallbackNotify(){
		if(cellPack != null){
			FunctionNotify fn = cellPack.GetComponent<FunctionNotify>();
			if(fn != null)fn.CallbackNotify();
		}
	}
	
	/// <summary>
	/// Batch notifications are ignored; only UpdateItem applies changes.
	/// </summary>
	public void UpdateItemList(List<IUpdateItem> items){}
	
	private void OnShop(){
		this.SceneManager.loadScene(60044);
		OnBack();
	}
	
	/// <summary>
	/// Runs when the sell tween ends: sends the sale, empties the source cell and restores the shop
	/// button's parent.
	/// </summary>
	private void OnSelItemToShop(TweenPosition item){
		PackageItemDataViewScript pidvs = item.GetComponent<PackageItemDataViewScript>();
		PackageItemCellViewScript pics = pidvs.CellViewer;
		SendPackage( PackageOps.Sell , currentGeneral.General_id, pidvs.Response.InstanceID, pidvs.Response.Index,0);
		pics.dataViewer = null;
		transShopButton.parent = cachedTransShopButtonParent;
	}
	
	/// <summary>
	/// Acts only on a real change: it resets scroll, re-filters and repositions the bag, and allows
	/// dragging equipment only in the full-bag view.
	/// </summary>
	private void OnSwitchPackage(int keyEvent){
		if(packageType != keyEvent){
			dragPanel.transform.localPosition = v3Panel;
			dragPanel.clipRange = v4Panel;
			
			packageType = keyEvent;
			
			for(int i = 0, length = packageCells.Length; i < length; i++){
				Utils.SetActive(packageCells[i].gameObject, isCanPass(packageCells[i], packageType) );
			}
			tablePackage.Reposition();
			
			bool skipDrag = packageType == PackageCells.BAG_POSITION ? false : true;
			for(int i = 0, length = bodyCells.Length; i < length; i++){
				if(bodyCells[i].dataViewer != null){
					bodyCells[i].dataViewer.SkipDragSelf = skipDrag;
				}
			}
		}
	}
	
	/// <summary>
	/// Passes for the full-bag filter, empty cells, weapons under the weapon filter and chest armor
	/// under the armor filter. In a filtered view, names get A- for filled, B- for empty and C- for
	/// locked, so filled cells order first; a weapon in slot 5 becomes "A-pack-005". Dragging is
	/// enabled only in the full bag.
	/// </summary>
	private bool isCanPass(PackageItemCellViewScript cell, int type){
		bool canPass = type == PackageCells.BAG_POSITION || cell.dataViewer == null || ( cell.dataViewer.Response.ItemDetail.SingleGoodsType == Goods.EQUIPMENT_WEAPONS && type == PackageCells.GENERALS_WEAPONS ) ||
			(cell.dataViewer.Response.ItemDetail.SingleGoodsType == Goods.EQUIPMENT_CHEST && type == PackageCells.GENERALS_ARMOR ); 
		if(canPass){
			string name = NameConversion(cell.Index);
			if(type == PackageCells.BAG_POSITION){
				cell.name = name;
				if(cell.dataViewer != null){
					cell.dataViewer.SkipDragSelf = false;
				}
			}else{
				if(cell.dataViewer != null){
					cell.dataViewer.SkipDragSelf = true;
				}
				
				if(cell.IsLock){
					cell.name = "C-" + name;
				}else if(cell.dataViewer == null){
					cell.name = "B-" + name;
				}else{
					cell.name = "A-" + name;
				}
			} 
		}
		return canPass;
	}

	/// <summary>
	/// Opens inheritance only when the general's level reaches the player's inherit_level property;
	/// otherwise it shows a tip built from the required level.
	/// </summary>
	private void ChuanCheng() {
		if( currentGeneral == null ) return;
		int needLevel = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.inherit_level));
		bool ok = currentGeneral.Level >= needLevel;
		if( ok ) {
			OnBack();
			InheritanceViewScript ivs = global::SceneManager.Instance.loadScene<InheritanceViewScript>(60118);
			ivs.GeneralId = currentGeneral.General_id;
		}else{
			global::SceneManager.Instance.AddTips(needLevel+"级才能传承");
		}
	}
}
