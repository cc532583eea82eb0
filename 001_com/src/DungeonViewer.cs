/*
 * Dungeon map screen. It builds the background sprites, cities, point groups and drag bounds from
 * a MapItem once, then fills cities from GameCache.dungeonMapResponse. On start it uses the cached
 * response if present, otherwise it sends a dungeon request with zero arguments. SetViewTips
 * either removes a conquered city and shows its reward dialog, or starts the repeated hint
 * display. cities exists only after loadScene found a map, and the cache is cleared on destroy so
 * the next opening asks again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.manager.dialog;
using com.think.game.map;
using com.think.messages;
using com.think.data.cache.player;

public class DungeonViewer : SceneViewer
{
    public  Transform  transDraggablePanel;
        
    private UIDraggablePanel  draggablePanel;
        
    public  UILabel    labelDungeonName;
        
    public  UITexture  backgroundTexture;
        
    public  GameObject parentBackground;
        
    public  GameObject parentCity;
    
    public  GameObject parentPoint;

    /// <summary>
    /// 是否已经加载过背景场景
    /// </summary>
    private bool isLoadScene = false;
    
    /// <summary>
    /// 副本城市
    /// </summary>
    private List<DungeonCity> cities;
    
    /// <summary>
    /// 副本途经点
    /// </summary>
    private List<DungeonPoints> points;

    public  GameObject objItemTipMParnt;
    

    #region 生命周期
    protected override void _OnAwake()
    {
        base._OnAwake();
        // Cached because loadScene resizes its bounds.
        draggablePanel = transDraggablePanel.GetComponent<UIDraggablePanel>();
    }

    protected override void _OnStart()
    {
        base._OnStart();

        if (GameCache.dungeonMapResponse == null)
        {
            RequestFactory.sendDungeonRequest(0, 0, 0, 0, false, 0);
        }
        else
        {
            Response = GameCache.dungeonMapResponse;
        }
    }

    protected override void _OnDestroy()
    {
        // Clears the cached map so the next opening of this screen requests fresh data.
        GameCache.dungeonMapResponse = null;

        if (cities != null)
        {
            cities.Clear();
            cities = null;
        }

        if (points != null)
        {
            points.Clear();
            points = null;
        }

        base._OnDestroy();
    }

    #endregion

    #region 外部属性设置
    
    public DungeonMapResponse Response
    {
        // The assigned value is not read: every field comes from GameCache.dungeonMapResponse,
        // which must be set before assigning.
        set
        {
            labelDungeonName.text = GameCache.dungeonMapResponse.CurrentDungeoNname;

            if (!isLoadScene)
            {
                isLoadScene = true;
                loadScene(GameCache.dungeonMapResponse.CurrentDungeonId);
            }

            DungeonCity nextCity = null;

            int leftCount = GameCache.dungeonMapResponse.DungeonModelResponseList.Count;
            // Cities are matched to responses by position, and cities beyond the list are hidden.
            // The highest-index fightable city is the one centred.
            for (int i = 0, length = cities.Count; i < length; i++)
            {
                if (i < leftCount)
                {
                    cities[i].Response = GameCache.dungeonMapResponse.DungeonModelResponseList[i];
                    if (cities[i].Response.IsCanFight)
                    {
                        nextCity = cities[i];
                    }
                }
                else
                {
                    Utils.SetActive(cities[i].gameObject, false);
                }
            }

            if (nextCity != null)
            {
                UICenter.Recenter(nextCity.gameObject);
            }
        }
    }

    /// <summary>
    /// 更新关卡信息
    /// </summary>
    /// <value>The dungeon model response.</value>
    public DungeonModelResponse DungeonModelResponse
    {
        // Updates the first city with the same DungeonMapID and centres the view on it; unmatched
        // responses are dropped.
        set
        {
            DungeonModelResponse response = value;
            foreach (DungeonCity city in cities)
            {
                if (city.Response.DungeonMapID == response.DungeonMapID)
                {
                    city.Response = response;
                    UICenter.Recenter(city.gameObject);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// A hint whose Award_id matches an active city with a resource treats that city as taken. The
    /// city is removed and its reward dialog shown, and a lock scene opens after 2.2 s.
    /// </summary>
    protected override void SetViewTips(UIHintListResponse response)
    {
        UIHintListResponse hintList = response;
        
        bool isBoss = false;
        foreach(DungeonCity city in cities)
        {
            if (Utils.IsActive(city.gameObject) && city.Response.Resource != null && city.Response.DungeonMapID == hintList.Award_id)
            {
                // The outer loop breaks right after this removal, since continuing a foreach over
                // a changed list throws.
                cities.Remove(city);
                isBoss = true;

                DialogManager.instance.SSS(DialogType.SSS, city.Response.Resource);

                Utils.SetActive(city.gameObject, false);

                // Destroy is deferred, so city.Response can still be read below.
                UnityEngine.Object.Destroy(city.gameObject);

                // 开启锁定场景
                Invoke("endTipToConquer", 2.2f);
                
                // 缓存数据
                if (GameCache.dungeonMapResponse != null)
                {
                    foreach(DungeonModelResponse dmr in GameCache.dungeonMapResponse.DungeonModelResponseList)
                    {
                        // Keeps the cached map in step by dropping the entry for the removed city;
                        // the inner loop also breaks at once after removing.
                        if (dmr.DungeonMapID == city.Response.DungeonMapID &&
                            dmr.DungeonId == city.Response.DungeonId)
                        {
                            GameCache.dungeonMapResponse.DungeonModelResponseList.Remove(dmr);
                            break;
                        }                   
                    }
                }
                break;
            }
        }

        if (!isBoss)
        {
            // With no matching city, the hints are stored and AddViewHitTips runs every 0.6 s
            // after a 0.2 s delay.
            __listHit = hintList.UiHintList;
            InvokeRepeating("AddViewHitTips", 0.2f, 0.6f);
        }       
    }
        
    /// <summary>
	/// Adds the view hit tips.
	/// </summary>
	protected override void AddViewHitTips()
	{
		AddViewTips(objItemTipMParnt);
	}
    #endregion
    
    /// <summary>
    /// 开启锁定场景
    /// </summary>
    private void endTipToConquer()
    {
        SceneManager.Instance.AddLockScene(50110, 0);
    }

    private void loadScene(int mapId)
    {
        // A null map builds nothing and leaves cities unset.
        MapItem mapItem = MapLoader.load(mapId);
        
        // 创建背景
        if (mapItem != null)
        {
            // 创建背景图
            Material backgroundMaterial = new Material(backgroundTexture.material);
            Texture backgroundTuxture = Resources.Load("pve/background/" + mapItem.background_texture_name) as Texture;

            backgroundMaterial.mainTexture =backgroundTuxture;
            backgroundTexture.material = backgroundMaterial;
            
            // The background quad is scaled to the map's width and height.
            Vector3 scalePos = backgroundTexture.transform.localScale;
            scalePos.x = mapItem.map_width;
            scalePos.y = mapItem.map_height;
            backgroundTexture.transform.localScale = scalePos;

            // 创建图片
            if (mapItem.backgrounds != null)
            {
                // The atlas prefab is loaded once and shared by all background sprites.
                GameObject atlas = Resources.Load("pve/atlas/" + mapItem.background_atlas_name) as GameObject;
                UIAtlas uiAtlas = atlas.GetComponent<UIAtlas>();

                string spriteName = "background";
                Type[] types = new Type[]{ typeof(UISprite) };
                foreach(MapItem.Sprite sprite in mapItem.backgrounds)
                {
                    GameObject objSprite = new GameObject(spriteName, types);
                    // Same layer as the viewer, so the same camera draws the sprites.
                    objSprite.layer = this.gameObject.layer;
                    objSprite.transform.parent = parentBackground.transform;

                    #region 设置数据
                    UISprite uiSprite = objSprite.GetComponent<UISprite>();
                    uiSprite.atlas = uiAtlas;
                    uiSprite.spriteName = sprite.sprite_name;

                    uiSprite.depth = sprite.depth;

                    Color color = new Color(sprite.color_r, sprite.color_g, sprite.color_b, sprite.color_a);
                    uiSprite.color = color;

                    Vector3 position = objSprite.transform.localPosition;
                    position.x = sprite.position_x;
                    position.y = sprite.position_y;
                    position.z = sprite.position_z;
                    objSprite.transform.localPosition = position;

                    Vector3 scale = objSprite.transform.localScale;
                    scale.x = sprite.scale_x;
                    scale.y = sprite.scale_y;
                    scale.z = sprite.scale_z;
                    objSprite.transform.localScale = scale;

                    // Quaternion components are copied as stored, without normalising.
                    Quaternion rotation = objSprite.transform.localRotation;
                    rotation.x = sprite.rotation_x;
                    rotation.y = sprite.rotation_y;
                    rotation.z = sprite.rotation_z;
                    rotation.w = sprite.rotation_w;
                    objSprite.transform.localRotation = rotation;
                    #endregion
                }
            }

            // 创建城市
            cities = new List<DungeonCity>();
            // Cities are added in map order, which is the order Response matches them against.
            UnityEngine.Object objCity = Resources.Load("pve/prefab/DungeonCity");
            foreach(MapItem.City city in mapItem.cities)
            {
                GameObject cityObject = Utils.getInst(parentCity, objCity);
                Vector3 postion = cityObject.transform.localPosition;
                postion.x = city.position_x;
                postion.y = city.position_y;
                postion.z = city.position_z;
                cityObject.transform.localPosition = postion;

                DungeonCity cityComponent = cityObject.GetComponent<DungeonCity>();
                cityComponent.spriteBackground.spriteName = city.sprite_name;
                // Sizes the sprite to its atlas pixels before the flag is placed.
                cityComponent.spriteBackground.MakePixelPerfect();
                cityComponent.Index = city.index;

                if (cityComponent.spriteFlag != null)
                {
                    Vector3 flag = cityComponent.spriteFlag.transform.localPosition;
                    flag.x = city.flag_position_x;
                    flag.y = city.flag_position_y;
                    flag.z = city.flag_position_z;
                    cityComponent.spriteFlag.transform.localPosition = flag;
                }
                cities.Add(cityComponent);
            }

            // Point groups are optional; without them points stays null.
            if (mapItem.pointGs != null)
            {
                UnityEngine.Object objPoint = Resources.Load("pve/prefab/DungeonPoints");
                points = new List<DungeonPoints>();
                foreach(MapItem.PointGroup pGroup in mapItem.pointGs)
                {
                    GameObject pointObject = Utils.getInst(parentPoint, objPoint);
                    Vector3 position = pointObject.transform.localPosition;
                    position.x = pGroup.position_x;
                    position.y = pGroup.position_y;
                    position.z = pGroup.position_z;
                    pointObject.transform.localPosition = position;

                    DungeonPoints pointComponent = pointObject.GetComponent<DungeonPoints>();
                    pointComponent.from = pGroup.from;
                    pointComponent.to = pGroup.to;
                    pointComponent.Points = pGroup;
                    points.Add(pointComponent);
                }
            }

            // 调整拖动范围
            Bounds bounds = draggablePanel.bounds;
            Vector3 size = bounds.size;
            size.x = mapItem.map_width;
            size.y = mapItem.map_height;
            bounds.size = size;
            bounds.center = Vector3.zero;
            draggablePanel.bounds = bounds;
        }
    }
}
