/*
 * Shows a lock sprite, the item's icon with count and upgrade marker, or nothing, and reports
 * checkbox activation to PackageViewScript.
 */
using UnityEngine;
using System;
using com.think.data.rule;
using com.think.messages;

public class PackageItemViewScript : MonoBehaviour {
    public UISprite icon;

    public UILabel num;

    public GameObject objectUp;

    bool isLock;

    bool isShowUpgrade;

    public bool IsLock { get { return isLock; } set { isLock = value; } }

    public bool IsShowUpgrade { get { return isShowUpgrade; } set { isShowUpgrade = value; } }

    BagResponse response;

    /// <summary>
    /// The new detail's IsUpgrade is copied into isShowUpgrade before Init, replacing any value set
    /// through IsShowUpgrade. IsLock and Type must be set before this, since they do not redraw.
    /// </summary>
    public BagResponse Response {
        set {
            if (value != null && value.ItemDetail != null) {
                isShowUpgrade = value.ItemDetail.IsUpgrade;
            }
            response = value;
            Init();
        }
        get {
            return response;
        }
    }

    public PackageViewScript PackageViewer { get; set; }

    /// <summary>
    /// 每个格子代表的索引 从0开始
    /// </summary>
    /// <value>The index.</value>
    public int Index { get; set; }

    /// <summary>
    /// 格子类型{侠士,宠物,背包}
    /// @see PackageViewScript
    /// </summary>
    /// <value>The type.</value>
    public byte Type { get; set; }

    string functionName = "OnActivatePackageItem";

    public string FunctionName { get { return functionName; } set { functionName = value; } }

    /// <summary>
    /// Lock takes priority over data; the upgrade marker needs the flag, Type 1 and IsUpgrade
    /// together.
    /// </summary>
    void Init() {
        if (isLock) {
            Utils.SetActive(num.gameObject, false);
            Utils.SetActive(this.objectUp, false);
            icon.spriteName = "lock";
        } else if (response != null && response.Nums > 0 && response.ItemDetail != null) {
            icon.spriteName = Convert.ToString(response.ItemDetail.IconID);
            Utils.SetActive(icon.gameObject, true);
            if (response.Nums > 0) {
                num.text = Convert.ToString(response.Nums);
                Utils.SetActive(num.gameObject, true);
            }
            Utils.SetActive(this.objectUp, IsShowUpgrade && Type == 1 && response.ItemDetail.IsUpgrade);
        } else {
            Utils.SetActive(num.gameObject, false);
            Utils.SetActive(icon.gameObject, false);
            Utils.SetActive(this.objectUp, false);
        }
    }

    void OnActivate(bool isChecked) {
        if (isChecked && PackageViewer != null) {
            PackageViewer.gameObject.SendMessage(FunctionName, this, SendMessageOptions.DontRequireReceiver);
        }
    }
}
