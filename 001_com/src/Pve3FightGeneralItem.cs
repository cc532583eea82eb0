/*
 * Shows one general in a battle lineup slot and handles drag-and-drop repositioning. Setting
 * Response refreshes the icon, HP slider and name label, so Cell must be assigned first because
 * Init reads Cell.Group. The damage setters add a signed delta to the response HP, either through
 * a spawned HP animation that calls back EndHpAnim or at once. Dropping this item, or dropping a
 * list entry on it, sends an embattle request naming the target slot.
 */
using com.think.data.prefab;
using System;
using com.think.messages;
using UnityEngine;

public class Pve3FightGeneralItem : DraggableItem, IDroppable
{
    public UILabel labelName;
    public UISprite spriteIcon;
    public UISlider sliderHp;

    public int hp;
    public int hpMax;
    public int generalId;
    private int cachedIcon;

    private BloodyBattleEmbattleResponse response;
    public BloodyBattleEmbattleResponse Response
    {
        get
        {
            return response;
        }
        set
        {
            response = value;
            // Every assignment triggers a full refresh.
            Init();
        }
    }

    public Pve3FightGeneralCellItem Cell
    {
        get;
        set;
    }

    #region methods

    private void Init()
    {
        // A zero icon id is overwritten in the response itself with a default before loading.
        if (response.Icon == 0) {
            response.Icon = 11600;
        }

        // The sprite is reloaded only when none is loaded yet or the icon id changed.
        if (spriteIcon.atlas == null || cachedIcon != response.Icon) {
            cachedIcon = response.Icon;
            Utils.ChangeGeneralSpriteIcon2(spriteIcon, Convert.ToString(response.Icon));
        }
        generalId = response.ObjectID;
        hp = response.Hp;
        hpMax = response.MaxHp;
        updateHarm();

        // The name label is shown for the player's side and hidden for the enemy side.
        if (!Cell.Group.IsEnemy) {
            labelName.text = response.General_name;
            Utils.SetActive(labelName.gameObject, true);
        } else {
            Utils.SetActive(labelName.gameObject, false);
        }
    }

    public void createHpAnim(int hp)
    {
        PrefabComponentManager.ComponentConfigItem cfg = PrefabComponentManager.instance.GetPrefabComponentConfig(40304);
        GameObject go = Utils.getInst(gameObject, Resources.Load(cfg.Path));
        Pve3Hp hpAnim = go.GetComponent<Pve3Hp>();
        // EndHpAnim is passed by name as the callback on this object, so the slider catches up
        // only after the animation ends.
        hpAnim.startHpAnim(hp, Cell.Group.IsEnemy, gameObject, "EndHpAnim");
    }

    private void EndHpAnim()
    {
        updateHarm();
    }

    private void updateHarm()
    {
        // Fraction of max HP, e.g. 300 of 1200 gives 0.25.
        float sliderValue = (float)response.Hp / response.MaxHp;
        sliderHp.sliderValue = sliderValue;

        // Each refresh puts the cell into either its dead or its alive state.
        if (response.Hp <= 0) {
            Cell.createDeadAnim();
        } else {
            Cell.resetAlive();
        }
    }

    #endregion

    #region properties

    public bool IsDead
    {
        get
        {
            return response.Hp <= 0;
        }
    }

    public int DamageHp
    {
        set
        {
            // The value is added, so a negative value lowers HP: Hp 500 with value -120 leaves
            // 380.
            response.Hp += value;
            hp = response.Hp;
            createHpAnim(value);
        }
    }

    public int DamageHpImmediate
    {
        set
        {
            response.Hp += value;
            hp = response.Hp;
            // Same update as DamageHp but refreshes the slider at once, without the animation.
            updateHarm();
        }
    }

    #endregion

    #region interface
    protected override void Drop()
    {
        // The collider under the pointer at release decides where the general goes.
        Collider col = UICamera.lastHit.collider;
        if (col == null) {
            Back();
            return;
        }
        GeneralListItemViewScript item = col.GetComponent<GeneralListItemViewScript>();
        GeneralsListScript listview = col.GetComponent<GeneralsListScript>();

        // Dropped onto the general list or one of its entries: the request carries 255 instead of
        // a cell index.
        if (item != null || listview != null) {
            RequestFactory.sendBloodyBattleRequest(
                (short)BloodyBattleOp.BloodyBattleOp_EmbattleFighter,
                response.InstanceId,
                (byte)255);
        } else {
            Pve3FightGeneralCellItem cell = col.GetComponent<Pve3FightGeneralCellItem>();
            if (cell != null) {
                RequestFactory.sendBloodyBattleRequest(
                    (short)BloodyBattleOp.BloodyBattleOp_EmbattleFighter,
                    response.InstanceId,
                    cell.index);
            } else {
                // Dropped onto another general: that general's cell index is used.
                Pve3FightGeneralItem general = col.GetComponent<Pve3FightGeneralItem>();
                if (general != null) {
                    RequestFactory.sendBloodyBattleRequest(
                        (short)BloodyBattleOp.BloodyBattleOp_EmbattleFighter,
                        response.InstanceId,
                        general.Cell.index);
                } else {
                    Back();
                }
            }
        }
    }


    public void OnDrop(GameObject go)
    {
        // Only general list entries are handled; any other dropped object is ignored.
        GeneralListItemViewScript item = go.GetComponent<GeneralListItemViewScript>();
        if (item != null) {
            RequestFactory.sendBloodyBattleRequest(
                (short)BloodyBattleOp.BloodyBattleOp_EmbattleFighter,
                item.Response.General_instance_id,
                Cell.index);
        }
    }

    #endregion


}
