/*
 * Loads the point event table lazily from the pointEvent text through SceneManager's
 * versionController and LitJson, and serves it from a single static EventManager instance.
 * LoadPoints reads a comma-separated dice icon list and an array of event items, turning each
 * item's comma-separated fields into a PointGeneralItem keyed by dungeonMapId. GetPointItemById
 * and GetDiceIcon both trigger the load on first use. If the text is null or empty, nothing is
 * stored and isLoad stays false, so the next call tries again. PointGeneralItem only holds the
 * arrays read for one point.
 */
using System;
using System.Collections.Generic;
using LitJson;
namespace com.think.scene.dungeonMap
{
    /// <summary>
    /// Key and file names used to read the event JSON.
    /// </summary>
    class Tag
    {
        //事件数据
		public const string JSON_FILE_NAME_EVENT = "pointEvent";
		public const string PREFAB = "event";

        public const string diceIcon = "diceIcon";
		public const string eventItem = "eventItem";
        public const string dungeonMapId = "dungeonMapId";
        public const string pointName = "pointName";
        public const string pointType = "pointType";
        public const string generalIcon = "generalIcon";
        public const string generalName = "generalName";
        public const string pointBackgroundName = "pointBackgroundName";
    }

    /// <summary>
    /// 事件管理，特殊事件人物的数据管理
    /// </summary>
    public class EventManager
    {
        /// <summary>
        /// 根据副本id获取关卡信息
        /// </summary>
        /// <param name="dungeonMapId"></param>
        /// <returns></returns>
        public PointGeneralItem GetPointItemById(int dungeonMapId)
        {
            // An unknown id returns null rather than throwing.
            if (!isLoad) {
                LoadPoints();
            }
            if (points.ContainsKey(dungeonMapId)) {
                return points[dungeonMapId];
            }
            return null;
        }
	
		/// <summary>
		/// 获取骰子资源名称
		/// </summary>
		/// <value>The get dice icon.</value>
		public string[] GetDiceIcon
		{
			get
			{
				if (!isLoad)
				{
					LoadPoints();
				}

				// Null until a load succeeds.
				return eventResourseList;
			}
		}

        /// <summary>
        /// 从资源工具中加载数据
        /// </summary>
        private void LoadPoints()
        {
            string json = SceneManager.Instance.versionController.loadText(Tag.JSON_FILE_NAME_EVENT);
            if (!string.IsNullOrEmpty(json))
            {
                JsonData jd = JsonMapper.ToObject(json);

                //分割标识
                char[] splitPatern = { ',' };

				string diceIcons = jd[Tag.diceIcon].ToString();
				eventResourseList = diceIcons.Trim().Split(splitPatern);

				JsonData jdic = jd[Tag.eventItem];
                for (int i = 0, j = jdic.Count; i < j; i++)
                {
                    JsonData item = jdic[i];
                    PointGeneralItem pgi = new PointGeneralItem();
                    
                    pgi.DungeonMapId = int.Parse(item[Tag.dungeonMapId].ToString());

                    string pn = item[Tag.pointName].ToString();
                    pgi.PointName = pn.Trim().Split(splitPatern);

                    string pt = item[Tag.pointType].ToString();
                    string[] ptStr = pt.Trim().Split(splitPatern);
                    int ptLen = ptStr.Length;
                    int[] ptInt = new int[ptLen];
                    for (int k = 0; k < ptStr.Length; k++)
                    {
                        // int.Parse throws on any non-numeric entry, including the empty one a
                        // trailing comma leaves.
                        ptInt[k] = int.Parse(ptStr[k]);
                    }
                    pgi.PointEvent = ptInt;

                    // generalIcon, generalName and pointBackgroundName are optional; a missing key
                    // leaves that array null.
                    if (item.Keys.Contains(Tag.generalIcon))
                    {
                        JsonData jd1 = item[Tag.generalIcon];
                        if (jd1 != null)
                        {
                            string p1 = jd1.ToString();
                            pgi.GeneralIcon = p1.Trim().Split(splitPatern);
                        }
                    }

                    if (item.Keys.Contains(Tag.generalName))
                    {
                        JsonData jd2 = item[Tag.generalName];
                        if (jd2 != null)
                        {
                            string p2 = jd2.ToString();
                            pgi.GeneralName = p2.Trim().Split(splitPatern);
                        }
                    }

                    if (item.Keys.Contains(Tag.pointBackgroundName))
                    {
                        JsonData jd3 = item[Tag.pointBackgroundName];
                        if (jd3 != null)
                        {
                            string p3 = jd3.ToString();
                            pgi.PointBackgroundName = p3.Trim().Split(splitPatern);
                        }
                    }
                    // Dictionary.Add throws on a repeated dungeonMapId, so each id must appear
                    // once in the data.
                    points.Add(pgi.DungeonMapId, pgi);
                }

                jd.Clear();
                jd = null;
                // Set only after every item has been read.
                isLoad = true;
            }
        }
        //保存的数据
        private Dictionary<int, PointGeneralItem> points = new Dictionary<int, PointGeneralItem>();

		//骰子资源
		private string[] eventResourseList;
        //标识
        private bool isLoad = false;

        /// <summary>
        /// The private constructor keeps the static instance as the only one.
        /// </summary>
        private EventManager() { }

        public static readonly EventManager instance = new EventManager();
    }

    /// <summary>
    /// 关卡数据
    /// </summary>
    public class PointGeneralItem
    {
        /// <summary>
        /// 关卡名称
        /// </summary>
        public string[] PointName
        {
            get;
            set;
        }

        /// <summary>
        /// 关卡事件
        /// </summary>
        public int[] PointEvent
        {
            get;
            set;
        }

        /// <summary>
        /// 副本id
        /// </summary>
        public int DungeonMapId
        {
            get;
            set;
        }

        /// <summary>
        /// 人物图标
        /// </summary>
        public string[] GeneralIcon
        {
            get;
            set;
        }

        /// <summary>
        /// 人物大名
        /// </summary>
        public string[] GeneralName
        {
            get;
            set;
        }

        public string[] PointBackgroundName
        {
            get;
            set;
        }
    }
}
