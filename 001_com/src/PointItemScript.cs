/*
 * Shows one dungeon map point and routes a tap on it. Assigning Response sets the icon, name,
 * greyed or lock state, and whether the point's checkbox and button respond. OnFight records the
 * point on MParnt_, shows a lock tip through MParnt for points that cannot be fought, and
 * otherwise sends a request chosen by DungeonType, so both parents must be set before a tap.
 */
using UnityEngine;
using com.think.data.cache;
using Thrift.Protocol;
using com.think.io;
using com.think.messages;
using com.think.scene.dungeonMap;

public class PointItemScript : MonoBehaviour
{
    public UILabel labelPointName;
    public UILabel labelPointInfo;
    public UISprite spriteLock;
    public UITexture spriteMapIcon;
    public GameObject objMM;
    public UITexture textureMM;
    public DungeonMapViewScript MParnt { get; set; }
    public PointListScript MParnt_ { get; set; }

    private DungeonModelResponse response;
    public DungeonModelResponse Response
    {
        get { return response; }
        set
        {
            response = value;
            Init();
        }
    }
    private void Init()
    {
        if (spriteMapIcon != null)
        {
            // The icon comes from the Ui resource folder by image id; the shader is set only if
            // the texture loaded.
            string path = "Ui/" + response.ImageID;
			spriteMapIcon.mainTexture = Resources.Load(path) as Texture;
            if (spriteMapIcon.mainTexture != null)
            {
                spriteMapIcon.shader = Shader.Find("Unlit/Transparent Colored");
            }
        }
        this.labelPointName.text = response.DungeonMapName;
		spriteMapIcon.color = Color.white;
        Utils.SetActive(this.labelPointInfo.gameObject, false);
        // Points that cannot be fought are greyed to 110,110,110 and show their state description,
        // or a default text when it is empty; dungeon type 4 shows the lock sprite instead.
        if (!response.IsCanFight)
        {
            Utils.SetActive(this.spriteLock.gameObject, false);
            spriteMapIcon.color = Color_.GetColor(110,110,110);
			Utils.SetActive(this.labelPointInfo.gameObject, true);
			labelPointInfo.text = (string.IsNullOrEmpty(response.StateDesc))?"未解锁":response.StateDesc;
        }
        else if (response.DungeonType == 4)
        {
            Utils.SetActive(this.spriteLock.gameObject, true);
            this.spriteLock.spriteName = "10309";
        }
        else
        {
            Utils.SetActive(this.spriteLock.gameObject, false);
        }
        // The input components follow IsCanFight, so points that cannot be fought stop reacting.
        var cb = this.gameObject.GetComponent<UICheckbox>();
        if (cb) { cb.enabled = response.IsCanFight; }
        var button = this.gameObject.GetComponent<UIButtonEventScript>();
        if (button) { button.enabled = response.IsCanFight; }
    }

    public void OnFight()
    {
        MParnt_.CurrentMapMode = response;
        // Type 3 points skip the lock tip even when they cannot be fought.
        if (!response.IsCanFight && response.DungeonType != 3)
        {
            if (response != null)
            {
                PointGeneralItem pointItem = EventManager.instance.GetPointItemById(response.DungeonMapID);
                MParnt.SetLockTip(response.StateDesc, true, pointItem, response.DungeonMapID);
            }
        }
        else
        {
            MParnt.SetLockTip(response.StateDesc, false,null,0);

            // Types 0 and 4 cache the dungeon and map ids and send request type 1; the last flag
            // is false only for type 4.
            if (response.DungeonType == 0 || response.DungeonType == 4 )
            {
                GameCache.dungeonMapID = response.DungeonMapID;
                GameCache.CurrentDungeonId = response.DungeonId;
                MParnt_.SendDungeon(1, response.DungeonId, 0, response.DungeonMapID, false, response.DungeonType == 4 ? false : true);
            }
            else if (response.DungeonType == 1)
            {
                // Type 1 opens a GVE fight on this map instead of sending a dungeon request.
                RequestWrapper request;
                RequestFactory.GetGVE_FightCreateRequest(out request, 0, 0, response.DungeonMapID, 0, 0, false, false);
                QueueCache.instance.sendRequest(request);
            }
            else if (response.DungeonType == 3 || response.IsCanFight)
            {
                // This branch is reached only when the point can be fought or is type 3, so every
                // remaining type is sent as request type 7.
                GameCache.dungeonMapID = response.DungeonMapID;
                GameCache.CurrentDungeonId = response.DungeonId;
                MParnt_.SendDungeon(7, response.DungeonId, 0, response.DungeonMapID, false, true);
            }
        }
    }
}
