/*
 * Loads stronghold data from the "wordMap" text into a dictionary of StrongholdItem objects keyed
 * by map id, each with optional resource entries and a list of cities. WordMap is a shared
 * instance that parses the whole text on the first GetStrongholdItem call and afterwards answers
 * from the dictionary. TagWord holds the JSON key names, and StrongholdItem, ResourcesItem and
 * CityItem are the plain records the loader fills.
 */
using System.Collections.Generic;
using System;
using LitJson;

namespace com.think.game.map
{
    /// <summary>
    /// JSON key names; MAP_PREFAB is the key of the top-level stronghold array, and both the
    /// resources and citys objects wrap their entries in an array under Item.
    /// </summary>
    class TagWord
    {
        public const string JSON_FILE_MAP_NAME = "wordMap";
        public const string MAP_PREFAB = "StrongholdItem";
        public const string MAP_ID = "mapId";

    public const string StrongholdName = "strongholdName";

    public const string BossName = "bossName";

    public const string BossIcon = "bossIcon";

    public const string Resources = "resources";

    public const string Item = "item";

    public const string Resources_ICON = "icon";

    public const string Resources_Name = "name";

    public const string Resources_Num = "num";

    public const string Citys = "citys";

    public const string CITY_Name = "cityName";

    public const string City_BossName = "cityBossName";

    public const string City_BossIcon = "cityBossIcon";

    public const string City_Event = "cityEvent";

    public const string City_Detail = "cityDetail";

    public const string GeneralAdviser = "generalAdviser";

    }

    public class WordMap
    {
        private WordMap() { }

        public static readonly WordMap instance = new WordMap();
        /// <summary>
        /// Set only after text was found and parsed, so an empty or missing text makes every later
        /// call try again.
        /// </summary>
        private bool isLoadMap;
        /// <summary>
        /// Public and mutable; filled only by LoadMap, keyed by each entry's mapId.
        /// </summary>
        public Dictionary<int, StrongholdItem> Maps = new Dictionary<int, StrongholdItem>();
        /// <summary>
        /// Runs the one-time load, then returns the item for mapId, or null when the id is unknown
        /// or nothing could be loaded.
        /// </summary>
        public StrongholdItem GetStrongholdItem(int mapId)
        {
            if (!isLoadMap)
            {
                LoadMap();
            }

            if (Maps.ContainsKey(mapId))
            {
                return Maps[mapId];
            }

            return null;
        }

        /// <summary>
        /// Copies each entry of the stronghold array. mapId, strongholdName, bossName, bossIcon and
        /// the citys item array are required; resources and generalAdviser are optional.
        /// </summary>
        private void LoadMap()
        {
            string text = SceneManager.Instance.versionController.loadText(TagWord.JSON_FILE_MAP_NAME);
            if (!string.IsNullOrEmpty(text))
            {
                JsonData jsonData = JsonMapper.ToObject(text);
                JsonData stonghold = jsonData[TagWord.MAP_PREFAB];
                for (int i = 0, len = stonghold.Count; i < len; i++)
                {
                    StrongholdItem item = new StrongholdItem();
                    JsonData jItem = stonghold[i];
                    // mapId and bossIcon are converted to int, while resource numbers and city
                    // boss icons are kept as the text they hold.
                    int mapId = Convert.ToInt32(jItem[TagWord.MAP_ID].ToString()); 
                    string mapName = jItem[TagWord.StrongholdName].ToString();
                    string bossName = jItem[TagWord.BossName].ToString();
                    int icon = Convert.ToInt32(jItem[TagWord.BossIcon].ToString());

                    item.MapId = mapId;
                    item.StrongholdName = mapName;
                    item.BossName = bossName;
                    item.BossIcon = icon;

                    int count = 0;
                    if (jItem.Keys.Contains(TagWord.Resources))
                    {
                        JsonData jResources = jItem[TagWord.Resources][TagWord.Item];
                        count = jResources.Count;
                        
                        // An empty resource array leaves ResourcesItems null, the same as a
                        // missing resources key.
                        if (count > 0)
                        {
                            List<ResourcesItem> resourcesItems = new List<ResourcesItem>(count);
                            for (int z = 0; z < count; z++)
                            {
                                JsonData jResource = jResources[z];
                                ResourcesItem resourceItem = new ResourcesItem();
                                resourceItem.ResourcesIcon = jResource[TagWord.Resources_ICON].ToString();
                                resourceItem.ResourcesName = jResource[TagWord.Resources_Name].ToString();
                                resourceItem.ResourcesNum = jResource[TagWord.Resources_Num].ToString();

                                resourcesItems.Add(resourceItem);
                            }
                            item.ResourcesItems = resourcesItems;
                        }
                       
                    }
                    JsonData jCitys = jItem[TagWord.Citys][TagWord.Item];
                    count = jCitys.Count;
                    // Same rule for cities: with no entries, Citys stays null.
                    if (count > 0)
                    {
                        List<CityItem> cityItems = new List<CityItem>(count);
                        for (int y = 0; y < count; y++)
                        {
                            JsonData jCity = jCitys[y];
                            CityItem cityItem = new CityItem();
                            cityItem.CityName = jCity[TagWord.CITY_Name].ToString();
                            cityItem.CityBossName = jCity[TagWord.City_BossName].ToString();
                            cityItem.CityBossIcon = jCity[TagWord.City_BossIcon].ToString();
                            cityItem.CityEvent = jCity[TagWord.City_Event].ToString();
                            cityItem.CityDetail = jCity[TagWord.City_Detail].ToString();
                            if (jCity.Keys.Contains(TagWord.GeneralAdviser))
                            {
                                // Optional per city; GeneralAdviser stays null when the key is
                                // absent.
                                cityItem.GeneralAdviser = jCity[TagWord.GeneralAdviser].ToString();
                            }
                            

                            cityItems.Add(cityItem);
                        }
                        item.Citys = cityItems;
                    }

                    // Dictionary.Add throws ArgumentException on a repeated mapId, which ends the
                    // load before isLoadMap is set while the entries added so far remain in Maps.
                    Maps.Add(mapId, item);
                }
                isLoadMap = true;
            }
        }

    }

    /// <summary>
    /// Record for one stronghold; ResourcesItems and Citys may be null when the source had no
    /// entries.
    /// </summary>
    public class StrongholdItem
    {
        public int MapId
        {
            get;
            set;
        }

        public string StrongholdName
        {
            get;
            set;
        }

        public int BossIcon
        {
            get;
            set;
        }

        public string BossName
        {
            get;
            set;
        }

        public List<ResourcesItem> ResourcesItems
        {
            get;
            set;
        }

        public List<CityItem> Citys
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One resource entry; all three values are kept as the strings read from JSON, including the
    /// number.
    /// </summary>
    public class ResourcesItem
    {
        public string ResourcesName
        {
            get;
            set;
        }

        public string ResourcesIcon
        {
            get;
            set;
        }

        public string ResourcesNum
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One city of a stronghold; GeneralAdviser is the only optional field and may be null.
    /// </summary>
    public class CityItem
    {
        public string CityName
        {
            get;
            set;
        }

        public string CityBossName
        {
            get;
            set;
        }

        public string GeneralAdviser
        {
            get;
            set;
        }

        public string CityBossIcon
        {
            get;
            set;
        }

        public string CityEvent
        {
            get;
            set;
        }

        public string CityDetail
        {
            get;
            set;
        }
    }

}
