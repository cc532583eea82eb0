/*
 * Shows the item slots of one MiJiItem entry with the owned count of each, revealing them one at a
 * time. A slot press becomes a package request for an owned item or an exchange flow for a missing
 * one. Assigning MJItem fills every slot hidden and schedules InitView, and UpdateItemNums later
 * refreshes counts and lock state. A slot is locked while through_dungeon is at most its
 * miji_use_lv and none are owned.
 */
using UnityEngine;
using System;
using com.think.data.rule;
using com.think.data.cache.player;
using com.think.data.cache.package;

public class MiJiItemScript : MonoBehaviour {
    public int Specialty_type { get; set; }
    public MJViewScript MParnt { get; set; }

    public UISprite[] spriteItems;

    public UISprite[] spriteBackgrounds;

    public UILabel[] labelItems;

    public UILabel[] labelStates;

    private int[] itemNums;

    private int count = 0;

    string sUse = "使用";

    string sBuy = "兑换";

    string lock_icon = "lock";

    /// <summary>
    /// OnSceleItem replaces key1 "&amp;" with the required level name and key2 "#" with the item
    /// name.
    /// </summary>
    string tips = "您必须挑战完&才能兑换#";

    string key1 = "&";

    string key2 = "#";

    /// <summary>
    /// Read once when MJItem is assigned; UpdateItemNums reuses it, while OnSceleItem reads the
    /// property again.
    /// </summary>
    int through_dungeon;
    /** 技法配置表ID*/
    public int GeneralId { get; set; }

    /** 技法所需物品的实例ID*/
    public int MiJi_InstanceID { get; set; }
    /// <summary>
    /// The UI arrays need at least as many entries as mjItem.ids. The loop's local count is
    /// separate from the field, which is reset to 0 before InitView is scheduled 0.5 s later.
    /// </summary>
    public MiJiItem MJItem {
        set {
            through_dungeon = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.through_dungeon));
            mjItem = value;
            int count = this.mjItem.ids.Length;
            itemNums = new int[count];
            for (int i = 0; i < count; i++) {
                Utils.SetActive(spriteItems[i].gameObject, false);
                Utils.SetActive(labelItems[i].gameObject, false);
                Utils.SetActive(labelStates[i].gameObject, false);
                Utils.SetActive(spriteBackgrounds[i].gameObject, false);


                this.itemNums[i] = PackageManager.instance.GetItemDetailNumItemId(this.mjItem.ids[i]);
                this.labelItems[i].text = "X" + this.itemNums[i];
                this.spriteItems[i].spriteName = this.mjItem.iconName[i];
                this.labelStates[i].text = this.itemNums[i] > 0 ? sUse : sBuy;
            }
            Specialty_type = mjItem.miji_type - 1;
            this.count = 0;
            Invoke("InitView", 0.5f);
        }
    }

    /// <summary>
    /// Reveals slot count, then runs again after 0.05 s until all are shown; with 4 ids the fourth
    /// slot appears 0.65 s after assignment.
    /// </summary>
    void InitView() {
        if (count < itemNums.Length) {
            // Labels show exactly when the slot is not locked. Progress 5 against level 5 with
            // none owned is locked; owning one, or progress 6, unlocks it.
            bool isLocked = (through_dungeon <= mjItem.miji_use_lv[count] && itemNums[count] == 0);
            Utils.SetActive(spriteItems[count].gameObject, true);
            Utils.SetActive(spriteBackgrounds[count].gameObject, isLocked);
            Utils.SetActive(labelStates[count].gameObject, through_dungeon > mjItem.miji_use_lv[count] || itemNums[count] > 0);
            Utils.SetActive(labelItems[count].gameObject, through_dungeon > mjItem.miji_use_lv[count] || itemNums[count] > 0);
            count++;
            Invoke("InitView", 0.05f);
        }
    
    }
    /** 绝艺配置表数据模型 */
    private MiJiItem mjItem;

    /** 更新绝艺配置表物品数量*/
    public void UpdateItemNums() {
        if (this.mjItem != null) {
            int count = this.mjItem.ids.Length;
            for (int i = 0; i < count; i++) {
                this.itemNums[i] = PackageManager.instance.GetItemDetailNumItemId(this.mjItem.ids[i]);
                this.labelItems[i].text = "X" + this.itemNums[i];
                this.labelStates[i].text = this.itemNums[i] > 0 ? sUse : sBuy;
                // Counts and state text refresh either way; lock visuals only when the level table
                // exists.
                if (mjItem.miji_use_lv != null) {
                    bool isLocked = (through_dungeon <= mjItem.miji_use_lv[i] && itemNums[i] == 0);
                    Utils.SetActive(spriteBackgrounds[i].gameObject, isLocked);
                    Utils.SetActive(labelItems[i].gameObject, through_dungeon > mjItem.miji_use_lv[i] || itemNums[i] > 0);
                    Utils.SetActive(labelStates[i].gameObject, through_dungeon > mjItem.miji_use_lv[i] || itemNums[i] > 0);
                }
            }
        }
    }
    /// <summary>
    /// Linear search over mjItem.ids; MJItem must have been assigned first.
    /// </summary>
    public bool IsFindItemByItemId(int itemId) {
        int[] itemIds = mjItem.ids;
        foreach (int id in itemIds) {
            if (id == itemId) return true;
        }
        return false;
    }

    void OnSceleItem(int keyEvent) {
        if (this.mjItem != null) {
            // keyEvent is 1-based, so slot 1 maps to index 0.
            int index = keyEvent - 1;
            if (index < this.mjItem.ids.Length) {
                // An owned item is sent as package operation 6 with GeneralId and its bag instance
                // and index; nothing is sent if no bag entry is found.
                if (this.itemNums[index] > 0) {
                    var bagResponse = PackageManager.instance.GetBagResponse(this.mjItem.ids[index]);
                    if (bagResponse != null) {
                        RequestFactory.GetPackageOperation(6, this.GeneralId, bagResponse.InstanceID, bagResponse.Index, 0);
                    }
                } else {
                    if (mjItem.miji_use_lv_name != null) {
                        int guka = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.through_dungeon));
                        // Progress at or below the slot's level shows the tip and stops before the
                        // keyboard opens.
                        if (guka <= mjItem.miji_use_lv[index]) {
                            string str = Utils.replace(tips, new string[] { key1, key2 }, new string[] { mjItem.miji_use_lv_name[index], mjItem.miji_name[index] });
                            SceneManager.Instance.AddTips(str);
                            return;
                        }
                    }
                    // The instance id is kept so OnInputNum can send it with the quantity picked
                    // on the keyboard scene.
                    MiJi_InstanceID = this.mjItem.miji_instanceID[index];
                    KeyboardViewScript kvs = SceneManager.Instance.loadScene<KeyboardViewScript>(60207);
                    kvs.objEventReceiver = this.gameObject;
                    kvs.Consume = this.mjItem.miji_consume[index];
                    kvs.Target_Name = this.mjItem.miji_name[index];
                    kvs.Resourse_Name = this.mjItem.miji_resourse;
                    kvs.Transaction_Name = "兑换";
                    kvs.MaxBuyNum = 99;
                    kvs.InitView();
                    
                }
            }
        }
    }

    void OnInputNum(int num) {
        // The quantity goes out as a byte together with the id stored before the keyboard opened.
        RequestFactory.SendStoreRequest(2, MiJi_InstanceID, (byte)num);
    }
}
