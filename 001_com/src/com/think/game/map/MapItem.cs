/*
 * Plain data model of one dungeon map as produced by MapLoader: background size and texture,
 * background sprites with a full transform and color, city markers with separate flag positions,
 * and point groups holding from and to values with their own points. It holds no logic. Lists are
 * left null when the source section is missing or empty, so readers must check them before use.
 */
using System.Collections.Generic;
using System;


namespace com.think.game.map
{
    public class MapItem
    {

        /// <summary>
        /// One background sprite; rotation is kept as four components x, y, z and w, and color as
        /// separate alpha, red, green and blue floats.
        /// </summary>
        public class Sprite
        {
            public String sprite_name { get; set; }
            public int depth { get; set; }
            public float position_x { get; set; }
            public float position_y { get; set; }
            public float position_z { get; set; }
            public float scale_x { get; set; }
            public float scale_y { get; set; }
            public float scale_z { get; set; }
            public float rotation_x { get; set; }
            public float rotation_y { get; set; }
            public float rotation_z { get; set; }
            public float rotation_w { get; set; }
            public float color_a { get; set; }
            public float color_r { get; set; }
            public float color_g { get; set; }
            public float color_b { get; set; }
        }

        public class City
        {
            public int index { get; set; }
            public String sprite_name { get; set; }
            public float position_x { get; set; }
            public float position_y { get; set; }
            public float position_z { get; set; }
            public float flag_position_x { get; set; }
            public float flag_position_y { get; set; }
            public float flag_position_z { get; set; }
            public String flag_name { get; set; }
            public String flag_name_prefix { get; set; }
        }

        /// <summary>
        /// Group with from and to values, its own position and an ordered list of points; points is
        /// null when the group has none.
        /// </summary>
        public class PointGroup
        {
            public int from { get; set; }
            public int to { get; set; }
            public float position_x { get; set; }
            public float position_y { get; set; }
            public float position_z { get; set; }
            
            public List<Point> points { get; set; }
        }

        public class Point
        {
            public int index { get; set; }
            public float position_x { get; set; }
            public float position_y { get; set; }
            public float position_z { get; set; }
        }

        public string version { set; get; }
        public string background_texture_name { set; get; }
        public int map_width { set; get; }
        public int map_height { set; get; }
        public List<Sprite> backgrounds { set; get; }
        public String background_atlas_name { set; get; }
        public List<City> cities { set; get; }
        public List<PointGroup> pointGs { set; get; }
    }
}
