/*
 * Shows one craftable item. Setting ItemDetail writes the item's name and fills one count label
 * per material with the amount ProductionViewScript reports, hiding unused labels. Awake remembers
 * the refine object's starting position so ResetPosXiLian can restore it. Other handlers send the
 * synthesize request, open material detail scene 60021, and swap in the refined item's details
 * after the refine effect.
 */
using System;
using UnityEngine;
using com.think.messages;

public class ProductionItemInfoScript : MonoBehaviour
{
	public UILabel labelName;
	public UILabel[] labelMaterialNums;
	public UILabel labelMaterialTip;
	public GameObject objXiLian;
	public GameObject objUnlockXiLian;
	public GameObject objXiLianEffect;

	private ItemDetailResponse itemDetail;
	/// <summary>
	/// Captured once in Awake, before anything moves the object.
	/// </summary>
	private Vector3 xiLianPosition;

	public ItemDetailResponse ItemDetailXiLianResponse { get; set; }

	public ItemDetailResponse ItemDetail
	{
		get { return itemDetail; }
		set
		{
			itemDetail = value;
			labelName.text = value != null ? value.GoodsName : "";
			// one count a material of the item; the others hidden
			int n = value != null && value.Material != null ? value.Material.MaterialList.Count : 0;
			for (int i = 0; i < labelMaterialNums.Length; i++)
			{
				// A null item, or one without materials, gives n = 0 and hides every label; 2
				// materials with 4 labels shows labels 0 and 1 and hides 2 and 3.
				Utils.SetActive(labelMaterialNums[i].gameObject, i < n);
				// The loop stops at the label count, so materials beyond the number of labels are
				// not shown.
				if (i < n) SetMaterialNum(i, ProductionViewScript.Instance.GetItemNum(value.Material.MaterialList[i].MaterialId));
			}
		}
	}

	void Awake()
	{
		if (objXiLian != null)
		{
			xiLianPosition = objXiLian.transform.localPosition;
		}
	}

	public void SetMaterialNum(int index, int num)
	{
		// Indexes at or past the label count are ignored.
		if (labelMaterialNums != null && index < labelMaterialNums.Length)
		{
			labelMaterialNums[index].text = Convert.ToString(num);
		}
	}

	public void UpdateMaterialTip()
	{
		Utils.SetActive(labelMaterialTip.gameObject, true);
	}

	public void ShowUnlockXiLian(bool isShow)
	{
		Utils.SetActive(objUnlockXiLian, isShow);
	}

	public void UnlockXiLian(bool isUnlock)
	{
		Utils.SetActive(objXiLian, isUnlock);
	}

	public void ResetPosXiLian()
	{
		if (objXiLian != null)
		{
			objXiLian.transform.localPosition = xiLianPosition;
		}
	}

	// 合成
	void OnSynthesize()
	{
		// Nothing is sent until an item is shown.
		if (itemDetail == null) return;
		// The flag is set on the shared view before the request goes out.
		ProductionViewScript.Instance.isHeCheng = true;
		RequestFactory.GetEquipmentSynthesizeRequest(1, itemDetail.InstanceID);
	}

	// a material's details: where it drops
	void OnMaterial(int index)
	{
		// Ignores clicks when there is no item or no material data, or when the index is beyond
		// the material list.
		if (itemDetail == null || itemDetail.Material == null || index >= itemDetail.Material.MaterialList.Count) return;
		SceneManager.Instance.loadScene<ProductionItemMateriaDetailScript>(60021).Response = itemDetail.Material.MaterialList[index];
	}

	public void AffterXiLianAffterEffect()
	{
		Utils.SetActive(objXiLianEffect, true);
		if (ItemDetailXiLianResponse != null)
		{
			// Reassigning through the property reruns the name and material refresh for the
			// refined item; without a stored refined item, only the effect appears.
			ItemDetail = ItemDetailXiLianResponse;
		}
	}
}
