/*
 * Drives an equipment panel that lists bag items, shows the selected item's detail in itemInfo,
 * and refreshes both as the package cache reports changes. The panel opens either on the player's
 * own bag (OnActivatePackage) or on a general's bag (OnActivateGeneral). Both paths reach
 * UpdatePackage, which fills equipUpdate and picks an initial selection. OnSelectItem stores
 * currentBag and either shows its detail or requests it. UpdateItem routes cache updates to row
 * refreshes, material counts and a delayed effect. These share currentBag, tempProductionBag and
 * objProdunction.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProductionViewScript : SceneViewer, com.think.data.cache.package.IPackageUpdater
{
	public ProductionItemInfoScript itemInfo;
	public IntensifyEquipUpdateScript equipUpdate;
	public GameObject packageItem;
	public UIGrid grid;
	/// <summary>
	/// Set in _OnAwake to the latest awakened view. UpgradeXiLian reads isXianLian through it, so
	/// that lookup needs a live view.
	/// </summary>
	public static ProductionViewScript Instance;
	public static bool Exists
	{
		get
		{
			return Instance != null ? true : false;
		}
	}
	protected override void _OnAwake()
	{
		base._OnAwake();
		Instance = this;
	}
	protected override void _OnStart()
	{
		base._OnStart();

		// The player's own bag must be cached before UpdatePackage can list it. When the bag or
		// its Bags list is missing, it is requested instead of read.
		if (com.think.data.cache.package.PackageManager.instance.piPack == null || com.think.data.cache.package.PackageManager.instance.piPack.Bags == null)
		{
			RequestFactory.GetPackageOperation(1, 0, 0, 0, 0); //请求打开背包
		}
		// Both flags are cleared on every start. isXianLian gates the label effect in
		// UpgradeXiLian, and isHeCheng gates the icon slide in UpdateItem.
		isXianLian = false;
		isHeCheng = false;
	}

	com.think.messages.GeneralResponse currentGeneral;
	com.think.messages.BagResponse currentBag;

	// 合成使用的itemId
	public int GetItemNum(int itemId)
	{
		// Totals Nums over every slot of the player's own bag with this itemId, so split stacks
		// add up: slots of 3 and 5 give 8. Returns 0 when that bag is not cached or is empty. Bags
		// owned by generals are not counted.
		int num = 0;
		if (com.think.data.cache.package.PackageManager.instance.piPack != null && com.think.data.cache.package.PackageManager.instance.piPack.Bags.Count > 0)
		{
			foreach (com.think.data.cache.package.GoodsItem bag in com.think.data.cache.package.PackageManager.instance.piPack.Bags)
			{
				if (bag.Response.ItemId == itemId)
				{
					num += bag.Response.Nums;
				}
			}
		}
		return num;
	}
	public UILabel labelCostTip;
	// 设置按钮是否可以点击
	public void SetBtnEnable(bool isEnable)
	{
		// Unity's object-to-bool test skips buttons that are unassigned or destroyed.
		if (mIntensifyBtn)
		{
			mIntensifyBtn.SetActive(isEnable);
		}
		if (mIntensifyGold)
		{
			mIntensifyGold.SetActive(isEnable);
		}
	}

	private void OnActivateGeneral(com.think.messages.GeneralResponse general)
	{
		// Selection and detail are cleared first so the previous owner's item never stays on
		// screen. A cached bag is listed at once; otherwise it is requested by General_id, and
		// UpdateItem lists it when a PackageItem with that owner arrives.
		currentGeneral = general;
		equipUpdate.Refresh(null);
		this.currentBag = null;
		itemInfo.ItemDetail = null;

		com.think.data.cache.package.PackageItem pi = com.think.data.cache.package.PackageManager.instance.GetPackageItemByOwnerUserId(general.General_id);

		if (pi != null && pi.Bags != null)
		{
			this.UpdatePackage(pi);
		}
		else
		{
			RequestFactory.GetPackageOperation(0, general.General_id, 0, 0, 0);
			itemInfo.ItemDetail = null;
		}
		mArrow.SetActive(weponIcon.activeSelf);
	}

	private void OnGeneralAttribute()
	{
		// Only acts while a general is selected; the loaded attribute view receives that
		// GeneralResponse.
		if (currentGeneral != null)
		{
			GeneralAttributeViewScript gas = SceneManager.loadScene<GeneralAttributeViewScript>(60038);
			if (gas)
			{
				gas.Response = currentGeneral;//发送参数到打开界面
			}
		}
	}

	private void OnActivatePackage()
	{
		// Clearing currentGeneral points UpdateItem's owner filter back at the player's bag
		// (OwnerUserID 0). A bag that is cached but empty is requested again. If piPack itself is
		// null, nothing is listed or requested.
		currentBag = null;
		currentGeneral = null;
		equipUpdate.Refresh(null);
		itemInfo.ItemDetail = null;

		if (com.think.data.cache.package.PackageManager.instance.piPack != null)
		{
			if (com.think.data.cache.package.PackageManager.instance.piPack.Bags == null || com.think.data.cache.package.PackageManager.instance.piPack.Bags.Count == 0)
			{
				RequestFactory.GetPackageOperation(1, 0, 0, 0, 0);
			}
			else
			{
				UpdatePackage(com.think.data.cache.package.PackageManager.instance.piPack);

			}
		}
		mArrow.SetActive(weponIcon.activeSelf);
	}

	private void UpdatePackage(com.think.data.cache.package.PackageItem pi)
	{
		// Lists only Type 1 responses, but searches every slot for an ItemId equal to
		// GameCache.upgradeItemId and selects it directly; if several match, the last one wins.
		// Without a match, the first slot of any type is selected with a reset, or nothing is
		// selected when the bag is empty.
		bool isFind = false;

		List<com.think.messages.BagResponse> responseList = new List<com.think.messages.BagResponse>();
		if (pi != null && pi.Bags != null)
		{
			foreach (com.think.data.cache.package.GoodsItem m_bag in pi.Bags)
			{
				if (m_bag.Response.Type == 1)
				{
					responseList.Add(m_bag.Response);
				}
				if (m_bag.Response.ItemDetail.ItemId == GameCache.upgradeItemId)
				{
					itemInfo.ItemDetail = m_bag.Response.ItemDetail;//玩家进入强化界面首先加载出来的信息
					currentBag = m_bag.Response;
					isFind = true;
				}
			}

			if (isFind == false)
			{
				if (pi.Bags.Count > 0)
				{

					OnSelectItem(pi.Bags[0].Response, true);
				}
				else
				{
					OnSelectItem(null);
				}
			}
		}

		equipUpdate.Refresh(responseList);
	}

	public void OnSelectItem(com.think.messages.BagResponse bag)
	{
		// A null bag, or one whose EquipWashBase.IsOpen is 0, resets every itemInfo state. Picking
		// an InstanceID other than the shown one only clears the detail. The detail is then shown
		// if its Material is loaded, or requested by InstanceID if not. ItemDetailXiLianResponse
		// is set either way, and the cost tip is refreshed last.
		if (bag == null || (bag.ItemDetail != null &&
			bag.ItemDetail.EquipWashBase != null &&
			bag.ItemDetail.EquipWashBase.IsOpen == 0))
		{
			itemInfo.ResetPosXiLian();
			itemInfo.UnlockXiLian(false);
			itemInfo.ShowUnlockXiLian(false);
			itemInfo.ItemDetail = null;
		}
		else if (bag != null && itemInfo.ItemDetail != null && bag.InstanceID != itemInfo.ItemDetail.InstanceID)//发送洗练,服务端还消息下来,但是鼠标点了左边任何一个装备卡牌的时候
		{
			itemInfo.ItemDetail = null;
		}
		currentBag = bag;
		if (currentBag != null)
		{
			com.think.messages.ItemDetailResponse detailRes = currentBag.ItemDetail;
			if (detailRes.Material == null)
			{
				RequestFactory.GetEquipmentSynthesizeRequest(0, currentBag.InstanceID);
			}
			else
			{
				itemInfo.ItemDetail = detailRes;
			}
			if (itemInfo != null)
			{
				itemInfo.ItemDetailXiLianResponse = detailRes;
			}
		}
		UpdateCostTip();
	}

	public void UpdateCostTip()
	{
		// With free uses left, the tip shows the count, e.g. 2 puts 2 into the free-use message.
		// At 0 or below, the fixed cost text is written only when the label differs from it.
		int freeWashNum = (int)com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.wash_free_num);
		if (freeWashNum > 0)
		{
			labelCostTip.text = "亲，今日你还剩" + freeWashNum + "次免费洗炼";
		}
		else if (string.Compare(labelCostTip.text, "本次洗练花费1个洗练石") != 0)
		{
			labelCostTip.text = "本次洗练花费1个洗练石";
		}
	}

	public void OnSelectItem(com.think.messages.BagResponse bag, bool m_reset)
	{
		// m_reset runs the same three itemInfo resets as the null case before selecting.
		// UpdatePackage passes true, and UpdateProductionItemInfo passes false.
		if (m_reset)
		{
			itemInfo.ResetPosXiLian();
			itemInfo.UnlockXiLian(false);
			itemInfo.ShowUnlockXiLian(false);
		}
		OnSelectItem(bag);
	}
	//刷新cache中的item数据(刷新装备材料的时候触发的事件)
	public void UpdateItem(com.think.data.cache.IUpdateItem item, com.think.data.cache.UpdateType type)
	{
		//更新物品信息
		if (type == com.think.data.cache.UpdateType.Select)
		{
			// Only Select updates change the list and selection; Update updates only recount
			// materials further down.
			switch (item.GetUpdateItemType())
			{
				case com.think.data.cache.UpdateItemType.PackageItem:
					com.think.data.cache.package.PackageItem pi = item as com.think.data.cache.package.PackageItem;
					// Accepts only the current owner's package: OwnerUserID 0 while no general is
					// active, or the active general's id. For example, with general 42 active, a
					// package with owner 0 is ignored.
					if ((pi.OwnerUserID == 0 && currentGeneral == null) || (currentGeneral != null && pi.OwnerUserID == currentGeneral.General_id))
					{
						UpdatePackage(pi);
					}
					break;

				case com.think.data.cache.UpdateItemType.PackageGoodItem:
					com.think.data.cache.package.GoodsItem goods = item as com.think.data.cache.package.GoodsItem;
					// Every changed slot refreshes its own row; the rest applies only when it is
					// the selected instance.
					equipUpdate.RefreshSingle(goods.Response);
					//强化播放特效
					bool isNewEffect = false;
					if (currentBag != null && currentBag.InstanceID == goods.Response.InstanceID)
					{
						tempProductionBag = goods.Response;
						//强化物品需要等待1.5s特效放完再更新数据(等级之前有特效就显示特效,有特效直接刷新数据)
						if (currentBag.ItemDetail.ItemId == goods.Response.ItemDetail.ItemId)
						{
							UpdateProductionItemInfo();
						}
						else
						{
							//该步骤增强安全性,假如数据中心消息接受延时,导致特效没有删除
							if (objProdunction == null)
							{
								objProdunction = Utils.getInst(parentEffect, prefabEffect); ;
								isNewEffect = true;
								Invoke("UpdateProductionItemInfo", 1.5f);
							}
						}
					}
					// Material counts update now, unless a new effect was just started; in that
					// case UpdateProductionItemInfo recounts after the delay.
					if (!isNewEffect && itemInfo != null && itemInfo.ItemDetail != null && itemInfo.ItemDetail.Material != null)
					{
						UpdateProductionItemAttribute(goods.Response);
					}
					// isHeCheng makes the next slot update slide the weapon icon once, because
					// MoveWeponIcon clears the flag.
					if (isHeCheng)
					{
						MoveWeponIcon();
					}
					break;
			}
		}//替换装备
		else if (type == com.think.data.cache.UpdateType.Update)
		{
			// Assumes every Update-type item is a GoodsItem; only material counts are recomputed.
			com.think.data.cache.package.GoodsItem goods = item as com.think.data.cache.package.GoodsItem;
			UpdateProductionItemAttribute(goods.Response);
		}
	}

	private void AddAttributeTip()
	{
		// Shows the first queued string, removes it, and calls itself again in 0.5 s. Three
		// entries therefore appear at 0, 0.5 and 1.0 s, and the chain stops on an empty list. The
		// Invoke string must match this method's name.
		if (attributeLists != null && attributeLists.Count > 0)
		{
			AddViewTip(Param.OTHER_Tip5, TransformAttribute.gameObject, attributeLists[0]);
			attributeLists.RemoveAt(0);
			Invoke("AddAttributeTip", 0.5f);
		}
	}
	//添加属性效果label
	private void UpdateAdd()
	{
		// Rebuilds attributeLists from each visible name label and its old/new value labels,
		// taking new minus old via int.Parse, so non-numeric text throws. For example, lv1 "3" and
		// lv2 "5" append the level name followed by "2"; attribute rows also get a "+".
		if (attributeLists == null)
		{
			attributeLists = new List<string>();
		}
		if (attributeLists.Count > 0)
		{
			attributeLists.Clear();
		}
		string str;//字符串链接
		//武器等级效果
		if (lvName.gameObject.activeSelf)
		{
			str = lvName.text + (int.Parse(lv2.text) - int.Parse(lv1.text)).ToString();
			attributeLists.Add(str);
		}
		//第一个属性
		if (arrtir1Name.gameObject.activeSelf)
		{
			str = arrtir1Name.text + "+" + (int.Parse(attir12.text) - int.Parse(attir11.text)).ToString();
			attributeLists.Add(str);
		}
		//第二个属性
		if (attir2Name.gameObject.activeSelf)
		{
			str = attir2Name.text + "+" + (int.Parse(attir22.text) - int.Parse(attir21.text)).ToString();
			attributeLists.Add(str);
		}
	}
	//装备图片移动
	private void MoveWeponIcon()
	{
		// The flag is cleared first so the slide runs once per setting, and an old TweenPosition
		// is destroyed so tweens don't stack. The icon slides from x 0 to 354.6545 over 1 s, then
		// the tween calls ResetWeponIcon by name on this object.
		isHeCheng = false;
		mArrow.SetActive(false);

		if (weponIcon.GetComponent<TweenPosition>() != null)
		{
			Destroy(weponIcon.GetComponent<TweenPosition>());
		}
		TweenPosition tp = weponIcon.AddComponent<TweenPosition>();
		tp.duration = 1.0f;
		tp.from = new Vector3(0.0f, 0.0f, -0.03f);
		tp.to = new Vector3(354.6545f, 0.0f, -0.03f);
		tp.eventReceiver = this.gameObject;
		tp.callWhenFinished = "ResetWeponIcon";
	}
	//重设装备位置
	private void ResetWeponIcon()
	{
		// Snaps the icon back to the tween's start point and shows the arrow again.
		weponIcon.transform.localPosition = new Vector3(0.0f, 0.0f, -0.03f);
		mArrow.SetActive(true);
	}
	//更新工具栏
	private void UpdateProductionItemInfo()
	{
		// Runs either directly or 1.5 s after the effect starts. It reselects the updated item
		// without a reset and recounts its materials. It then clears tempProductionBag so a repeat
		// call does nothing, destroys the effect, and starts the AddAttributeTip chain.
		if (tempProductionBag != null)
		{
			OnSelectItem(tempProductionBag, false);
			UpdateProductionItemAttribute(tempProductionBag);
			tempProductionBag = null;
		}
		if (objProdunction != null)
		{
			Utils.SetActive(objProdunction, false);
			Destroy(objProdunction);
			objProdunction = null;
		}
		AddAttributeTip();//属性效果动画显示
	}
	//更新材料属性
	private void UpdateProductionItemAttribute(com.think.messages.BagResponse response)
	{
		// Finds the material slot whose MaterialId equals the changed ItemId and sets it to the
		// bag total from GetItemNum. Only the first match is updated; items that are not materials
		// are ignored.
		if (itemInfo != null && itemInfo.ItemDetail != null && itemInfo.ItemDetail.Material != null)
		{
			for (int i = 0; i < itemInfo.ItemDetail.Material.MaterialList.Count; i++)
			{
				com.think.messages.MaterialResponse m_material = itemInfo.ItemDetail.Material.MaterialList[i];

				if (m_material.MaterialId == response.ItemId)
				{
					itemInfo.SetMaterialNum(i, GetItemNum(response.ItemId));
					itemInfo.UpdateMaterialTip();
					break;
				}
			}
		}
	}
	//更新cache中的item数据
	public void UpdateItemList(List<com.think.data.cache.IUpdateItem> items)
	{
	}

	public UILabel lv1;
	public UILabel lv2;
	public UILabel lvName;
	public UILabel attir11;
	public UILabel attir12;
	public UILabel arrtir1Name;
	public UILabel attir21;
	public UILabel attir22;
	public UILabel attir2Name;
	public GameObject weponIcon;
	public GameObject mArrow;
	public GameObject mIntensifyBtn;
	public GameObject mIntensifyGold;
	public GameObject parentEffect;
	public GameObject prefabEffect;

	/// <summary>
	/// Non-null while the effect spawned in UpdateItem exists; UpdateProductionItemInfo destroys
	/// and clears it.
	/// </summary>
	private GameObject objProdunction;
	/// <summary>
	/// Queue of tip strings built by UpdateAdd and drained by AddAttributeTip.
	/// </summary>
	private List<string> attributeLists;
	public GameObject TransformAttribute;
	[HideInInspector]
	public bool isXianLian = false;
	public bool isHeCheng = false;
	/// <summary>
	/// Latest response of the selected item, held until UpdateProductionItemInfo applies it.
	/// </summary>
	private com.think.messages.BagResponse tempProductionBag = null;
	/// <summary>
	/// 洗练成功桉后合成装备
	/// </summary>
	public void AffterXiLianAffterEffect(com.think.messages.BagResponse m_bag)
	{
		// The item panel's own after-effect runs before currentBag and the row are updated.
		if (itemInfo != null)
		{
			itemInfo.AffterXiLianAffterEffect();
		}
		OnXiLianItem(m_bag);
	}
	/// <summary>
	/// 洗练成功桉后更新例表
	/// </summary>
	public void OnXiLianItem(com.think.messages.BagResponse m_response)
	{
		// Unlike OnSelectItem, this neither clears nor requests detail. It only replaces
		// currentBag, pushes its detail as ItemDetailXiLianResponse, and refreshes that one row.
		currentBag = m_response;
		if (currentBag != null)
		{
			com.think.messages.ItemDetailResponse detailRes = currentBag.ItemDetail;
			if (itemInfo != null)//---2015/9/11 物品洗练更新属性
			{
				itemInfo.ItemDetailXiLianResponse = detailRes;
			}
		}
		if (equipUpdate != null)//---2015/9/11 物品洗练更新属性
		{
			equipUpdate.RefreshSingle(currentBag);
		}
	}
}
