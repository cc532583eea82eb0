/*
 * Displays one equipped item as an icon and opens the item detail scene when its checkbox becomes
 * checked. The Response setter runs Init immediately, so mParnt must already hold the radio root.
 */
using UnityEngine;
using System;
using com.think.messages;
using com.think.data.cache.package;
using com.think.data.cache.general;
using com.think.data.prefab;

public class GeneralPackageItem : MonoBehaviour 
{
	public Transform mParnt{
		get;set;
	}
	
	public UISprite icon;

    private BagResponse response;
	public BagResponse Response
	{
		set {
			response = value;
			Init();
		}
	}
	
	private void Init()
	{
        // A bag with Nums of 0, or with no item details, keeps the prefab's icon and gets no radio
        // root.
        if (response != null && response.Nums > 0 && response.ItemDetail != null)
        {
            icon.spriteName = Convert.ToString(response.ItemDetail.IconID);
            UICheckbox ui = this.gameObject.GetComponent<UICheckbox>();
            ui.radioButtonRoot = mParnt;
        }
	}

    void OnActivate(bool isChecked)
    {
        if (isChecked)
        {
            // The detail scene opens only when the box becomes checked, not when it is unchecked.
            ItemDetailViewScript idvs = SceneManager.Instance.loadScene<ItemDetailViewScript>(60008);
            if (idvs)
            {
                idvs.Type = 100; // 无操作
                idvs.Response = response;
            }
        }
    }
}
