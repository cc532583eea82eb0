/*
 * Builds a MapItem from a map JSON document, either fetched by scene id through the version
 * controller or passed in directly as text. The Tag constants name the JSON keys, and each section
 * is read by hand into the matching nested MapItem class. The size and texture keys are required,
 * while backgrounds, cities and point groups are optional and leave their lists null when missing
 * or empty. Each parsed JSON subtree is cleared after its values are copied out.
 */
using LitJson;
using System.Collections.Generic;

namespace com.think.game.map
{
    /// <summary>
    /// Key names and the text name prefix used by the loader; some keys, such as sprite_name and
    /// index, are shared by more than one section.
    /// </summary>
    class Tag
    {
        public const string JSON_FILE_NAME_DUNGEON = "pve/json/";
        /// <summary>
        /// Joined with the scene id to name the map text, so scene 1203 is read from "dm-1203".
        /// </summary>
        public const string JSON_FILE_NAME = "dm-";
        public const string BACKGROUND_TEXTURE_NAME = "background_texture_name";
        public const string map_width = "map_width";
        public const string map_height = "map_height";
        public const string background_atlas_name = "background_atlas_name";
        public const string SPRITE_TITLE = "backgrounds";
        public const string SPRITE_ATLAS_NAME = "atlas_name";
        public const string SPRITE_NAME = "sprite_name";
        public const string SPRITE_DEPTH = "depth";
        public const string position_x = "position_x";
        public const string position_y = "position_y";
        public const string position_z = "position_z";
        public const string flag_position_x = "flag_position_x";
        public const string flag_position_y = "flag_position_y";
        public const string flag_position_z = "flag_position_z";
        public const string scale_x = "scale_x";
        public const string scale_y = "scale_y";
        public const string scale_z = "scale_z";
        public const string rotation_x = "rotation_x";
        public const string rotation_y = "rotation_y";
        public const string rotation_z = "rotation_z";
        public const string rotation_w = "rotation_w";
        public const string CITY_TITLE = "cities";
        public const string CITY_INDEX = "index";
        public const string CITY_SPRITE_NAME = "sprite_name";
        public const string POINTGROUP_TITLE = "pointGs";
        public const string POINTGROUP_FROM = "from";
        public const string POINTGROUP_TO = "to";
        public const string POINT_TITLE = "points";
        public const string POINT_INDEX = "index";
        public const string color_a = "color_a";
        public const string color_r = "color_r";
        public const string color_g = "color_g";
        public const string color_b = "color_b";
    }

    /// <summary>
    /// Both overloads are static and build a new MapItem on every call; nothing is cached between
    /// loads.
    /// </summary>
    public class MapLoader
    {
        /// <summary>
        /// Returns null when the version controller gives null or empty text for that name, so
        /// callers must handle a missing map.
        /// </summary>
        public static MapItem load(int dungeonSceneId)
      {
        string text = SceneManager.Instance.versionController.loadText(Tag.JSON_FILE_NAME + dungeonSceneId);
        if (!string.IsNullOrEmpty(text)) return load(text);

        return null;
        }

        /// <summary>
        /// Parses the whole document in one pass; a numeric field that does not parse makes
        /// int.Parse or float.Parse throw, and the caller then gets no MapItem at all.
        /// </summary>
        public static MapItem load(string text)
        {
            MapItem mapItem = new MapItem();
            JsonData jsonData = JsonMapper.ToObject(text);
            mapItem.background_texture_name = jsonData[Tag.BACKGROUND_TEXTURE_NAME].ToString();
            // Width and height go through int.Parse, so a fractional value in the text fails here.
            mapItem.map_width = int.Parse(jsonData[Tag.map_width].ToString());
            mapItem.map_height = int.Parse(jsonData[Tag.map_height].ToString());

            int count = 0;
            // Keys.Contains is checked before indexing, so a map without backgrounds yields null
            // here and the section is skipped.
            JsonData jSprites = jsonData.Keys.Contains(Tag.SPRITE_TITLE) ? jsonData[Tag.SPRITE_TITLE] : null;
            if (null != jSprites)
            {
                // The atlas name is read only when a backgrounds section exists, so without one it
                // stays null.
                mapItem.background_atlas_name = jsonData[Tag.background_atlas_name].ToString();
                count = jSprites.Count;
                // An empty array leaves backgrounds null rather than an empty list.
                if (count > 0)
                {
                    mapItem.backgrounds = new List<MapItem.Sprite>();
                    for (int i = 0; i < count; i++)
                    {
                        JsonData jSprite = jSprites[i];
                        MapItem.Sprite sprite = new MapItem.Sprite();
                        // Each sprite must carry all sixteen fields: name, depth, and three
                        // position, three scale, four rotation and four color values.
                        sprite.sprite_name = jSprite[Tag.SPRITE_NAME].ToString();
                        sprite.depth = int.Parse(jSprite[Tag.SPRITE_DEPTH].ToString());
                        sprite.position_x = float.Parse(jSprite[Tag.position_x].ToString());
                        sprite.position_y = float.Parse(jSprite[Tag.position_y].ToString());
                        sprite.position_z = float.Parse(jSprite[Tag.position_z].ToString());
                        sprite.scale_x = float.Parse(jSprite[Tag.scale_x].ToString());
                        sprite.scale_y = float.Parse(jSprite[Tag.scale_y].ToString());
                        sprite.scale_z = float.Parse(jSprite[Tag.scale_z].ToString());
                        sprite.rotation_x = float.Parse(jSprite[Tag.rotation_x].ToString());
                        sprite.rotation_y = float.Parse(jSprite[Tag.rotation_y].ToString());
                        sprite.rotation_z = float.Parse(jSprite[Tag.rotation_z].ToString());
                        sprite.rotation_w = float.Parse(jSprite[Tag.rotation_w].ToString());
                        sprite.color_a = float.Parse(jSprite[Tag.color_a].ToString());
                        sprite.color_r = float.Parse(jSprite[Tag.color_r].ToString());
                        sprite.color_g = float.Parse(jSprite[Tag.color_g].ToString());
                        sprite.color_b = float.Parse(jSprite[Tag.color_b].ToString());

                        mapItem.backgrounds.Add(sprite);
                    }
                }
                // Empties the copied subtree; its values now live in mapItem.
                jSprites.Clear();
                jSprites = null;
            }
            JsonData jCities = jsonData.Keys.Contains(Tag.CITY_TITLE) ? jsonData[Tag.CITY_TITLE] : null;
            if (null != jCities)
            {
                // count is shared across sections and is reset from each array's size before use.
                count = jCities.Count;
                if (count > 0)
                {
                    mapItem.cities = new List<MapItem.City>();
                    for (int j = 0; j < count; j++)
                    {
                        JsonData jCity = jCities[j];
                        MapItem.City city = new MapItem.City();
                        // Cities take index, sprite name, position and flag position; the flag
                        // name fields of MapItem.City are not read here.
                        city.index = int.Parse(jCity[Tag.CITY_INDEX].ToString());
                        city.sprite_name = jCity[Tag.CITY_SPRITE_NAME].ToString();
                        city.position_x = float.Parse(jCity[Tag.position_x].ToString());
                        city.position_y = float.Parse(jCity[Tag.position_y].ToString());
                        city.position_z = float.Parse(jCity[Tag.position_z].ToString());
                        city.flag_position_x = float.Parse(jCity[Tag.flag_position_x].ToString());
                        city.flag_position_y = float.Parse(jCity[Tag.flag_position_y].ToString());
                        city.flag_position_z = float.Parse(jCity[Tag.flag_position_z].ToString());
                        mapItem.cities.Add(city);
                    }
                }
                jCities.Clear();
                jCities = null;
            }
            JsonData jPointGs = jsonData.Keys.Contains(Tag.POINTGROUP_TITLE) ? jsonData[Tag.POINTGROUP_TITLE] : null;
            if (null != jPointGs)
            {
                count = jPointGs.Count;
                int pointCount = 0;
                if (count > 0)
                {
                    mapItem.pointGs = new List<MapItem.PointGroup>();
                    for (int i = 0; i < count; i++)
                    {
                        JsonData jPointG = jPointGs[i];
                        MapItem.PointGroup pointG = new MapItem.PointGroup();
                        pointG.from = int.Parse(jPointG[Tag.POINTGROUP_FROM].ToString());
                        pointG.to = int.Parse(jPointG[Tag.POINTGROUP_TO].ToString());
                        pointG.position_x = float.Parse(jPointG[Tag.position_x].ToString());
                        pointG.position_y = float.Parse(jPointG[Tag.position_y].ToString());
                        pointG.position_z = float.Parse(jPointG[Tag.position_z].ToString());
                        // points is read without a presence check, and an empty array leaves
                        // pointG.points null while the group itself is still added.
                        JsonData jPoints = jPointG[Tag.POINT_TITLE];
                        pointCount = jPoints.Count;
                        if (pointCount != 0)
                        {
                            pointG.points = new List<MapItem.Point>();
                            for (int j = 0; j < pointCount; j++)
                            {
                                JsonData jPoint = jPoints[j];
                                MapItem.Point point = new MapItem.Point();
                                point.index = int.Parse(jPoint[Tag.POINT_INDEX].ToString());
                                point.position_x = float.Parse(jPoint[Tag.position_x].ToString());
                                point.position_y = float.Parse(jPoint[Tag.position_y].ToString());
                                point.position_z = float.Parse(jPoint[Tag.position_z].ToString());
                                pointG.points.Add(point);
                            }
                        }
                        mapItem.pointGs.Add(pointG);
                    }
                }
                jPointGs.Clear();
                jPointGs = null;
            }
            // The root is cleared last, after every section has been copied into mapItem.
            jsonData.Clear();
            jsonData = null;
            return mapItem;
        }
    }
}
