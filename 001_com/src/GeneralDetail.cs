/*
 * Shows one general's attributes and the equipment in its body slots. Assigning a non-null
 * Response runs Init, which loads the item prefab, hands the general to the attribute panel and
 * fills the slots. For the local player's own generals the bags come from the package cache by
 * general id; otherwise they come from the equipment list carried in the response. Each fill first
 * destroys the item views left in the cells, then creates one view per bag in the cell whose
 * position equals the bag's Index. IsSelf must be set before Response, because the fill reads it.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.package;
using com.think.data.cache.general;
using com.think.data.prefab;
using System;

public class GeneralDetail : MonoBehaviour
{
    public bool IsSelf { get; set; }

	public GeneralAttributesScript generalAttribute;
	public PackageItemCellViewScript[] bodyCells;
    
    private UnityEngine.Object prefabPackageItemData;

    private GeneralResponse response;
    public GeneralResponse Response
    {
        set
        {
            // A null value is stored, but Init is skipped, so the slots keep what the previous
            // general showed.
            this.response = value;
            if (this.response != null)
            {
                Init();
            }
        }

        get { return response; }
    }

    private void Init()
    {
        if (prefabPackageItemData == null)
        {
            // The prefab is fetched on the first Init only and reused for every later item view.
            prefabPackageItemData = PrefabComponentManager.instance.GetPrefabComponent(Param.PLAYER_GENERAL_ITEM);
        }
		
		generalAttribute.GeneralAttribute = response;

        UpdateBodyPackage(response);
    }

	private void UpdateBodyPackage(GeneralResponse general)
	{
		// Cell 0 gets a sprite chosen by soldier type: types 5 and 6 take one name, and every
		// other type takes the other.
		bodyCells[0].SetSpriteName(getSpriteNameBodyWeaponBySoldiderType(general.Soldiers_type), false);
		List<BagResponse> equipments = null;
		if(IsSelf)
		{
            PackageItem packageItem = PackageManager.instance.GetPackageItemByOwnerUserId(general.General_id);
            UpdateBodyPackage(packageItem.Bags);
		}
		else
		{
			equipments = general.EquipmentOnBody;
			UpdateBodyPackage(equipments);
		}
	}

	private string getSpriteNameBodyWeaponBySoldiderType(byte soldiers_type)
	{
		if(soldiers_type == 5 || soldiers_type == 6)
		{
			return "10007";
		}
		else
		{
			return "10002";
		}
	}

	private void ClearPackage()
	{
		foreach(PackageItemCellViewScript pic in bodyCells)
		{
			
			// Only the first GeneralPackageItem under each cell is removed, and dataViewer is
			// cleared only when one was found.
			GeneralPackageItem viewer = pic.GetComponentInChildren<GeneralPackageItem>();
			if(viewer != null)
			{
				DestroyObject(viewer.gameObject);
				pic.dataViewer = null;
			}
		} 
	}

    public void UpdateBodyPackage(List<BagResponse> bags)
    {
        ClearPackage();

        if (bags != null)
		{
            foreach (BagResponse bag in bags)
			{
                // The bag Index selects the cell directly, so an index of 3 fills bodyCells[3]; it
                // must be below bodyCells.Length.
                PackageItemCellViewScript picvs = bodyCells[(int)bag.Index];
				createPackageItemDataViewer(picvs, bag);
			}
        }
    }

    /// <summary>
    /// Same fill as the BagResponse overload, reading each goods item's underlying BagResponse.
    /// </summary>
    public void UpdateBodyPackage(List<GoodsItem> bags)
    {
        ClearPackage();

        if (bags != null)
        {
            foreach (GoodsItem bag in bags)
            {
                PackageItemCellViewScript picvs = bodyCells[(int)bag.Response.Index];
                createPackageItemDataViewer(picvs, bag.Response);
            }
        }
    }

    private GeneralPackageItem createPackageItemDataViewer(PackageItemCellViewScript picvs, BagResponse item)
	{
		// The cell's own checkbox is turned off once it holds an item; selection then goes through
		// the item's checkbox, whose radio root is set in GeneralPackageItem.Init.
		picvs.gameObject.GetComponent<UICheckbox>().enabled = false;
		GameObject obj = Utils.getInst(picvs.gameObject, prefabPackageItemData);
		GeneralPackageItem gpi = obj.GetComponent<GeneralPackageItem>();
		// mParnt must be assigned before Response, because the Response setter runs Init at once
		// and reads mParnt as the radio group root.
		gpi.mParnt = this.gameObject.transform;
		gpi.Response = item;
		return gpi;
	}

	/// <summary>
	/// For the player's own generals, the general is looked up again in the general cache, so the
	/// attribute view gets the cached object rather than the stored response.
	/// </summary>
	void OnGeneralAttribute()
	{
        // 查看武将属性
        GeneralResponse general = IsSelf ? GeneralManager.instance.GetGeneralById( response.General_id) : response;

        GeneralAttributeViewScript attributeView = SceneManager.Instance.loadScene<GeneralAttributeViewScript>(60038);
        if (attributeView)
        {
            attributeView.Response = general;
        }
	}
}
