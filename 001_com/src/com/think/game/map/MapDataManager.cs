/*
 * Lazily loads a map configuration of conquer maps with their points and of world maps from the
 * Resources asset json/mapConfig, and keeps it in one shared instance. The nested classes mirror
 * the JSON layout so JsonMapper can fill them by property name.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
namespace com.think.game.map
{
    public class MapDataManager
    {
        private MapDataManager()
        {
        }

        public class DataMapPoint
        {
            public int pointIndex { get; set; }
            public string pointName { get; set; }
            public int pointType { get; set; }
        }

        public class DataMapConquerItem
        {
            public int mapIndex { get; set; }
            public string mapName { get; set; }
            public List<DataMapPoint> point { get; set; }
        }

        public class DataMapWorldItem
        {
            public int mapIndex { get; set; }
            public string mapName { get; set; }
        }

        public class DataMap
        {
            public List<DataMapConquerItem> conquer { get; set; }
            public List<DataMapWorldItem> world { get; set; }
        }

        public static readonly MapDataManager instance = new MapDataManager();

        private DataMap mData;

        public class Tag
        {
            public static readonly string FILE_NAME = "mapConfig";
        }

        /// <summary>
        /// Loads on first access; if the asset is missing, mData stays null, Data returns null, and
        /// the load is tried again on the next access.
        /// </summary>
        public DataMap Data
        {
            get
            {
                if (mData == null)
                {
                    load();
                }
                return mData;
            }
        }

        private void load()
        {
            TextAsset tx = Resources.Load("json/" + Tag.FILE_NAME) as TextAsset;
            if(tx != null) mData = JsonMapper.ToObject<DataMap>(tx.text);
        }
    }
}
