/*
 * The draggable item view inside a package slot shows the icon, count and upgrade marker and
 * reports clicks to PackageViewScript. CellViewer and PackageViewer must be set before Response,
 * because Init reads both. Drop decides on release whether the drag goes back. OnDrop applies the
 * slot's equip and bag-move rules when another item lands on this one, using the cell's wear to
 * equip.
 */
using UnityEngine;
using System;
using com.think.manager.dialog;
using com.think.data.cache.package;
using com.think.messages;

/** 添加拖动功能.需要格子支持接收功能 */
public class PackageItemDataViewScript : DraggableItem, IDroppable {

    public UISprite icon;

    public UILabel num;

    public UISprite upgrade;

    public TweenPosition packTween;
    public TweenScale packScal;


    private BagResponse response;
    public BagResponse Response {
        get { return response; }
        set {

            response = value;
            Init();
        }
    }
    string functionName = "OnActivatePackageItem";
    public string FunctionName {
        get { return functionName; }
        set { functionName = value; }
    }
    public PackageViewScript PackageViewer { get; set; }
    public PackageItemCellViewScript CellViewer { get; set; }
    // 初始化物品数据
    void Init() {
        // Data without a positive count or a detail changes nothing, so the previous icon stays.
        // The count shows only above 1, and only in Type 1 cells or for response Type 0.
        if (response != null && response.Nums > 0 && response.ItemDetail != null) {
            icon.spriteName = Convert.ToString(response.ItemDetail.IconID);
            Utils.SetActive(icon.gameObject, true);
            if (response.Nums > 1) {
                if (CellViewer.Type == 1 || response.Type == 0) {
                    Utils.SetActive(num.gameObject, true);
                    num.text = Convert.ToString(response.Nums);
                } else {
                    Utils.SetActive(num.gameObject, false);
                }
            } else {
                Utils.SetActive(num.gameObject, false);
            }
            UICheckbox checkBox = this.gameObject.GetComponent<UICheckbox>();
            // With the package viewer as radio root, only one item is checked at a time across its
            // slots.
            checkBox.radioButtonRoot = this.PackageViewer.gameObject.transform;
            Utils.SetActive(upgrade.gameObject, CellViewer.Type == 1 && response.ItemDetail.IsUpgrade);
        }
    }

    void OnActivate(bool isChecked) {
        if (isChecked && PackageViewer != null) {
            PackageViewer.gameObject.SendMessage(FunctionName, this, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnDragEnd() {
       
    }

    // 添加拖动处理
    protected override void Drop() {
        // A release with no slot or item under the pointer returns the drag.
        Collider c = UICamera.lastHit.collider;
        PackageItemCellViewScript hitCell = (c == null) ? null : c.GetComponent<PackageItemCellViewScript>();
        PackageItemDataViewScript hitItem = (c == null) ? null : c.GetComponent<PackageItemDataViewScript>();

        if (hitCell == null && hitItem == null) {
            Back();
        }
        if (hitCell != null) {
            // A move between groups 0 and 1 is left to the slot's drop handling, and any other
            // slot sends the item back. A hit on an item is left to that item's OnDrop.
            if (this.CellViewer.Type % 100 == 0 && hitCell.Type % 100 == 1) {
            } else if (this.CellViewer.Type % 100 == 1 && hitCell.Type % 100 == 0) {
            } else {
                Back();
            }
        }
    }

    public void OnDrop(GameObject go) {
        if (PackageViewer != null) { // 隐藏提示
            PackageViewer.SendMessage("CallbackNotify", SendMessageOptions.DontRequireReceiver);
        }
        PackageItemDataViewScript ditem = go.GetComponent<PackageItemDataViewScript>();
        if (ditem != null && ditem.IsDragging) {
            // Types are compared exactly here, unlike the slot's % 100 check. A drag from a Type
            // 101 cell onto an item in a Type 1 cell reaches the equip branch.
            if (ditem.response.Type == 0 || ditem.CellViewer.Type == this.CellViewer.Type) {
                go.GetComponent<DraggableItem>().Back();
            } else if (this.CellViewer.Type == 1 || this.CellViewer.Type == 101) {
                if (PackageViewer.currentGeneral != null
                    && PackageViewer.currentGeneral.Level >= ditem.Response.ItemDetail.RequiredLevel) {
                        if (this.CellViewer.wear(ditem.Response, PackageViewer.currentGeneral)) {
                        Utils.SetActive(go, false);
                        UnityEngine.Object.Destroy(go);
                    } else {
                        go.GetComponent<DraggableItem>().Back();
                    }
                } else {
                    SceneManager.Instance.AddTips("等级不够");
                    go.GetComponent<DraggableItem>().Back();
                }
            } else if (this.CellViewer.Type == 0 || this.CellViewer.Type == 100) {
                // Same bag-full check and operation 2 as the slot's doDrop; the source slot's view
                // is cleared at once.
                int bagNum = PackageManager.instance.piPack.Bags.Count;
                if (bagNum < PackageManager.PlayerBagUnLoackMaxNum) {
                    RequestFactory.GetPackageOperation(2, PackageViewer.currentGeneral.General_id,
                        ditem.Response.InstanceID, ditem.Response.Index, 0);

                    PackageItemCellViewScript pics = ditem.CellViewer;
                    if (pics != null) {
                        pics.dataViewer = null;
                    } else {
                        Utils.SetActive(ditem.gameObject, false);
                        UnityEngine.Object.Destroy(ditem.gameObject);
                    }
                } else {
                    SceneManager.Instance.AddTips("背包已满");
                    go.GetComponent<DraggableItem>().Back();
                }
            }
        }
    }
}
