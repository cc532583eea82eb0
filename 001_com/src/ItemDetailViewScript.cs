/*
 * Shows one item's details with up to three action buttons, and sends the pressed action to
 * whichever package, shop or bag viewer opened it. The caller sets Type first and then Response or
 * ItemDetail. Assigning the detail runs Init, which picks the buttons from Type, fills the name,
 * level, icon and text lines, and lays out the grid. Each wired button calls OnItemOp with its
 * keyEvent code.
 */
using UnityEngine;
using System;
using com.think.messages;

public class ItemDetailViewScript : SceneViewer {
    public UILabel labelName;
    public UILabel labelIntensifyLevel;
    public UILabel labelLv;
    public UISlicedSprite spriteIcon;
    public UILabel labelAttribute;
    public UILabel labelButton0;
    public UILabel labelButton1;
    public UILabel labelButton2;
    public UIGrid grid;
    public UIButtonEventScript[] buttons;

    public PackageViewScript PackageViewer { get; set; }

    public ShopViewScript ShopView { get; set; }


    public NewPackageBagViewer NewPackageBag { get; set; }

    /// <summary>
    /// Picks the button layout in Init: 1 equipped item, 0 bag item, 3 buy, 4 buyback, 7 exchange;
    /// any other value hides all three buttons. It must be set before the detail is assigned.
    /// </summary>
    public byte Type { get; set; }

    int num = 0;

    BagResponse response;
    /// <summary>
    /// Assigning ItemDetail runs Init at once, before num is copied, so Init reads the count from
    /// response.Nums rather than from num.
    /// </summary>
    public BagResponse Response {
        get { return this.response; }
        set {
            this.response = value;
            ItemDetail = this.response.ItemDetail;
            this.num = value.Nums;
        }
    }

    /// <summary>
    /// Matched to buttons by index; Init gives each shown button's entry its function id.
    /// </summary>
    public FunctionNotify[] notifButtons;

    private ItemDetailResponse itemDetail;
    //绑操作内容
    public ItemDetailResponse ItemDetail {
        get { return itemDetail; }
        set {
            itemDetail = value;
            Init();
        }
    }

    //属性初始化
    void Init() {
        if (Type == 1) { // 点击上阵类型的物品
            if (buttons[0]) {
                labelButton0.text = "升级";
                // keyEvent is the code OnItemOp forwards: 5 upgrade here, and below 3 unequip, 2
                // equip, 1 use, 8 use ten times, 4 sell, 6 buy, 7 buyback or exchange.
                buttons[0].keyEvent = 5;
                Utils.SetActive(buttons[0].gameObject, true);
                buttons[0].receiver = this.gameObject;
                buttons[0].functionName = "OnItemOp";
                this.notifButtons[0].FunctionId = 60008001;
            }
            if (buttons[1]) {
                labelButton1.text = "卸下";
                buttons[1].keyEvent = 3;
                buttons[1].receiver = this.gameObject;
                buttons[1].functionName = "OnItemOp";
                this.notifButtons[1].FunctionId = 60008011;
            }
            if (buttons[2]) {
                buttons[2].gameObject.SetActive(false);
            }
        } else if (Type == 0) {  // 点击任务背包
            Utils.SetActive(buttons[2].gameObject, false);
            if (buttons[0]) {
                // Item type 1 gets Equip and any other type gets Use. A Use ten times button is
                // added when the item is usable and at least 10 are held: Nums 12 shows it, Nums 9
                // does not.
                if (this.response.ItemDetail.Type == 1) {
                    Utils.SetActive(buttons[0].gameObject, true);
                    labelButton0.text = "装备";
                    buttons[0].keyEvent = 2;
                    buttons[0].receiver = this.gameObject;
                    buttons[0].functionName = "OnItemOp";
                    this.notifButtons[0].FunctionId = 60008002;
                } else {
                    Utils.SetActive(buttons[0].gameObject, true);
                    labelButton0.text = "使用";
                    buttons[0].keyEvent = 1;
                    buttons[0].receiver = this.gameObject;
                    buttons[0].functionName = "OnItemOp";
                    this.notifButtons[0].FunctionId = 60008003;
                    if (this.response.ItemDetail.IsCanUse && response.Nums >= 10) {
                        Utils.SetActive(buttons[2].gameObject, true);
                        labelButton2.text = "使用十次";
                        buttons[2].keyEvent = 8;
                        buttons[2].receiver = this.gameObject;
                        buttons[2].functionName = "OnItemOp";
                        this.notifButtons[2].FunctionId = 60008003;
                    } 
                }
            }
            // Sell appears only for items that can be sold to an NPC; otherwise the second button
            // is hidden.
            if (buttons[1] && itemDetail.IsCanSellNpc) {
                labelButton1.text = "卖出";
                buttons[1].keyEvent = 4;
                buttons[1].receiver = this.gameObject;
                buttons[1].functionName = "OnItemOp";
                this.notifButtons[1].FunctionId = 60008012;
            } else {
                Utils.SetActive(buttons[1].gameObject, false);
            }
        } else if (Type == 3) {
            if (buttons[0]) {
                Utils.SetActive(buttons[0].gameObject, true);
                labelButton0.text = "购买";
                buttons[0].keyEvent = 6;
                Utils.SetActive(buttons[1].gameObject, false);
                buttons[0].functionName = "OnItemOp";
                this.notifButtons[0].FunctionId = 60008004;
            }
        } else if (Type == 4) {
            if (buttons[0]) {
                Utils.SetActive(buttons[0].gameObject, true);
                labelButton0.text = "回购";
                buttons[0].keyEvent = 7;
                Utils.SetActive(buttons[1].gameObject, false);
                buttons[0].functionName = "OnItemOp";
                this.notifButtons[0].FunctionId = 60008004;
            }
        }
        else if (Type == 7) {
            if (buttons[0]) {
                Utils.SetActive(buttons[0].gameObject, true);
                labelButton0.text = "兑换";
                buttons[0].keyEvent = 7;
                Utils.SetActive(buttons[1].gameObject, false);
                buttons[0].functionName = "OnItemOp";
                this.notifButtons[0].FunctionId = 60008004;
            }
        }
        else {
            Utils.SetActive(buttons[0].gameObject, false);
            Utils.SetActive(buttons[1].gameObject, false);
            Utils.SetActive(buttons[2].gameObject, false);
        }
        labelName.text = itemDetail.GoodsName;
        labelName.color = Color_.GetTraitColor(itemDetail.Trait);
        labelIntensifyLevel.text = "穿戴等级:" + itemDetail.RequiredLevel;
        labelLv.text = "Lv." + itemDetail.IntensifyLevel;
        spriteIcon.spriteName = Convert.ToString(itemDetail.IconID);
        if (itemDetail.AttributeMap != null) {

            // Each key with a display name in GameCache.PropertiesNameMapping becomes a
            // "name:value" line; a key without a name is only logged.
            foreach (byte key in itemDetail.AttributeMap.Keys) {
                    if (key == 16 || key == 17) {
                        // 16，17 is random& skill id
                    } else if(GameCache.PropertiesNameMapping.ContainsKey(key)
                         && itemDetail.AttributeMap.ContainsKey(key)) {
                        InstLabel(GameCache.PropertiesNameMapping[key] + ":" + itemDetail.AttributeMap[key]);
                    } else {
                        Logger.Error(" -------no -- key : " + key + " - " + itemDetail);
                    }
            }
        }
        InstLabel("价格:" + itemDetail.Price);
        string text = string.Empty;
        // Splitting on '#' and joining the pieces drops every '#', e.g. "abc#de#f" becomes
        // "abcdef"; text with no '#' is used as is.
        string[] sArray = itemDetail.Description.Split(new char[] { '#', });
        if (sArray.Length > 1) {
            foreach (string s in sArray) {
                text += s;
            }
        } else {
            text = itemDetail.Description;
        }
        InstLabel(text);
        // labelAttribute is only the template, so it is hidden after cloning and the grid
        // repositions the clones.
        Utils.SetActive(labelAttribute.gameObject, false);
        grid.Reposition();
    }

    /** 实例化Label */
    void InstLabel(string text) {
        // The text goes to the first UILabel in the object returned for the grid and template;
        // nothing is set if it has none.
        GameObject go = Utils.getInst(grid.gameObject, this.labelAttribute.gameObject, labelAttribute.transform);
        UILabel label = go.GetComponentInChildren<UILabel>();
        if (label != null) label.text = text;
    }

    void OnUseItem() {

    }

    /// <summary>
    /// Every viewer that is set receives the code: PackageViewer and NewPackageBag get the whole
    /// Response, ShopView only ItemDetail.
    /// </summary>
    void OnItemOp(int keyEvent) {
        if (PackageViewer != null) {
            PackageViewer.OperationItem(keyEvent, this.Response);
            // The view closes after PackageViewer handles the code, except when a single item is
            // used (Nums 1, keyEvent 1). Nums 3 with keyEvent 1 closes it.
            if (response.Nums == 1 && keyEvent == 1) {
            } else if (response.Nums > 1 && keyEvent == 1) {
                this.OnBack();
            } else {
                this.OnBack();
            }
        }
        if (this.ShopView != null) {
            this.ShopView.OperationItem(keyEvent, this.ItemDetail);
            this.OnBack();
        }

        if (NewPackageBag != null)
        {
            NewPackageBag.OperationBagItem(keyEvent, this.Response);
            OnBack();
        }
        // With no viewer set, the press only closes the view.
        if (PackageViewer == null && this.ShopView == null && NewPackageBag == null) {
            this.OnBack();
        }
    }
}
