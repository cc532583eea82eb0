/*
 * A package slot that holds at most one item view, accepts dropped items and reports clicks to its
 * PackageViewScript. Assigning Response creates or updates a child PackageItemDataViewScript from
 * prefab component 40180. The dataViewer setter enables the slot's own checkbox and collider only
 * while the slot is empty. A drop on an equipment-type slot tries to equip the item on the
 * viewer's current general, and a drop on a bag-type slot asks to move it to the bag.
 */
using UnityEngine;
using System;
using com.think.manager.dialog;
using com.think.data.cache.package;
using com.think.messages;
using com.think.data.prefab;

public class PackageItemCellViewScript : DroppableItem {
    public UISprite sprite;

    public UISprite spriteSelectionItem;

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

    public UITable Table { get; set; }

    /// <summary>
    /// Fetched in Awake; SetActive and the PackageViewer setter rely on it.
    /// </summary>
    UICheckbox checkBox;

    string functionName = "OnActivatePackageItem";

    public string FunctionName {
        get { return functionName; }
        set { functionName = value; }
    }

    // 背包
    PackageViewScript packageViewer;
    /// <summary>
    /// Also makes the viewer the checkbox's radio root, so slots under one viewer act as a single
    /// radio group.
    /// </summary>
    public PackageViewScript PackageViewer {
        get { return packageViewer; }
        set {
            packageViewer = value;
            if (checkBox != null) {
                checkBox.radioButtonRoot = packageViewer.transform;
            }
        }
    }

    void Awake() {
        if (checkBox == null) {
            checkBox = GetComponent<UICheckbox>();
        }
    }

    bool isLock;
    /// <summary>
    /// Setting redraws the background as the lock or plain sprite.
    /// </summary>
    public bool IsLock {
        get { return isLock; }
        set {
            this.isLock = value;
            refresh();
        }
    }
    void refresh(){
        if(sprite != null) {
            sprite.spriteName = this.IsLock ? SPRITE_BACKGROUND_LOCK : SPRITE_BACKGROUND;
        }
    }
    #region 背包物品数据 set

    readonly string SPRITE_BACKGROUND_LOCK = "lock";

    readonly string SPRITE_BACKGROUND = "background";

    PackageItemDataViewScript pidvs;
    /// <summary>
    /// Null removes the current item view, and an existing view just takes the new data. A new view
    /// gets PackageViewer and this cell before its Response, since its Init reads both.
    /// </summary>
    public BagResponse Response {
        set {
            BagResponse response = value;
            if (response == null) {
                dataViewer = null;
                return;
            }

            if (pidvs != null) {
                pidvs.Response = response;
                return;
            }
            GameObject go = Utils.getInst(this.gameObject, PrefabComponentManager.instance.GetPrefabComponent(40180));
            PackageItemDataViewScript itemData = go.GetComponent<PackageItemDataViewScript>();
            itemData.PackageViewer = PackageViewer;
            itemData.CellViewer = this;
            itemData.Response = response;
            dataViewer = itemData;
        }
    }

    #endregion

    #region 背包新物品处理

    //处理背包物品光效
    float saveSpriteSelectionItemAlpha;

    /// <summary>
    /// Type 1 slots only: flips the highlight alpha for 0.3 s and then restores it, e.g. 1 → 0 → 1
    /// or 0.5 → 1 → 0.5.
    /// </summary>
    public void OpenLight() {
        if (this.Type == 1 && spriteSelectionItem != null) {
            saveSpriteSelectionItemAlpha = spriteSelectionItem.alpha;
            spriteSelectionItem.alpha = saveSpriteSelectionItemAlpha == 1f ? 0 : 1;
            Invoke("CloseItemLight", 0.3f);
        }
    }

    private void CloseItemLight() {
        spriteSelectionItem.alpha = saveSpriteSelectionItemAlpha;
    }

    #endregion

    /// <summary>
    /// Clearing destroys the old view at once. The slot's checkbox and collider stay on only while
    /// no view is held, so a filled slot leaves clicks to its item view.
    /// </summary>
    public PackageItemDataViewScript dataViewer {
        get { return pidvs; }
        set {
            PackageItemDataViewScript newValue = value;
            if (newValue == null && pidvs != null) {
                Utils.SetActive(pidvs.gameObject, false);
                DestroyImmediate(pidvs.gameObject);
            }
            pidvs = newValue;
            this.SetActive(pidvs == null);
        }
    }

    /// <summary>
    /// Sets isLock without calling refresh, so the given sprite name is shown instead of the lock
    /// or plain sprite.
    /// </summary>
    public void SetSpriteName(string spriteName, bool isLock) {
        this.isLock = isLock;
        if (sprite != null) {
            sprite.spriteName = spriteName;
        }
    }

    //高亮当前格子
    public void hightLight() {
        if (checkBox && checkBox.checkSprite) {
            checkBox.checkSprite.alpha = 1f;
        }
    }

    /// <summary>
    /// Also unchecks the checkbox; the object needs a BoxCollider.
    /// </summary>
    void SetActive(bool isActive) {
        checkBox.isChecked = false;
        checkBox.enabled = isActive;
        BoxCollider collider = gameObject.GetComponent<BoxCollider>();
        collider.enabled = isActive;
    }

    void OnActivate(bool isChecked) {
        if (isChecked && PackageViewer != null) {
            PackageViewer.gameObject.SendMessage(FunctionName, this, SendMessageOptions.DontRequireReceiver);
        }
    }

    //拖动
    protected override void doDrop(DraggableItem dragItem) {
        if (PackageViewer != null) {
            PackageViewer.SendMessage("CallbackNotify", SendMessageOptions.DontRequireReceiver);
        }
        PackageItemDataViewScript ditem = dragItem.GetComponent<PackageItemDataViewScript>();
        if (ditem != null && ditem.IsDragging) {
            if (ditem.CellViewer.Type % 100 == Type % 100 || ditem.Response.Type == 0) {
                //到自己本来的格子内
                dragItem.Back();
            } else if (Type == 1 || Type == 101) {
                if (PackageViewer.currentGeneral != null
                    && PackageViewer.currentGeneral.Level >= ditem.Response.ItemDetail.RequiredLevel) {
                    if (wear(ditem.Response, packageViewer.currentGeneral)) {
                        Utils.SetActive(dragItem.gameObject, false);
                        UnityEngine.Object.Destroy(dragItem.gameObject);
                    } else {
                        dragItem.Back();
                    }
                } else {
                    SceneManager.Instance.AddTips("等级不够");
                    dragItem.Back();
                }
            } else if (Type == 0 || Type == 100) {  
                int bagNum = PackageManager.instance.piPack.Bags.Count;
                if (bagNum < PackageManager.PlayerBagUnLoackMaxNum) {
                    RequestFactory.GetPackageOperation(2, this.PackageViewer.currentGeneral.General_id,
                        ditem.Response.InstanceID, ditem.Response.Index, 0);
                    PackageItemCellViewScript pics = ditem.CellViewer;
                    if (pics != null) {
                        pics.dataViewer = null;
                    } else {
                        Utils.SetActive(dragItem.gameObject, false);
                        UnityEngine.Object.Destroy(dragItem.gameObject);
                    }
                } else {
                    SceneManager.Instance.AddTips("背包已满");
                    dragItem.Back();
                }
            }
        }
    }

    /// <summary>
    /// Without requiedVocation set, any general may wear the item. Otherwise the field is a
    /// comma-separated list of byte values that must contain general.Soldiers_type: "1,3" accepts 3
    /// and rejects 2. byte.Parse throws on a non-numeric entry. On success, operation 4 is sent and
    /// true returned.
    /// </summary>
    public bool wear(BagResponse item, GeneralResponse general) {
        bool able = true; // 多个职业参数json解析后变为职业数组
        if (item.ItemDetail.__isset.requiedVocation) {
            string[] array = item.ItemDetail.RequiedVocation.Split(new char[] { ',' });
            int arrayCount = array.Length;
            able = false;
            for (int arrayIndex = 0; arrayIndex < arrayCount; arrayIndex++) {
                byte b = byte.Parse(array[arrayIndex]);
                if (b == general.Soldiers_type) {
                    able = true;
                    break;
                }
            }
        }
        if (able) {
            RequestFactory.GetPackageOperation(4, general.General_id, item.InstanceID, item.Index, 0);
            return true;
        } else {
            DialogManager.instance.OpenMessage("职业不符,请选择合适武器", null);
        }
        return false;
    }
}
