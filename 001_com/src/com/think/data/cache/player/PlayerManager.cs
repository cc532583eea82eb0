/*
 * Stores player properties by key and pushes each new value to the updaters registered for that
 * key. Values are kept as objects; the Icon, PlayerLevel and Player_UserId helpers convert them to
 * int.
 */
using System;
using System.Collections.Generic;

namespace com.think.data.cache.player
{
	/// <summary>玩家属性缓存, 属性变化时通知注册在该属性上的PlayerPropertyUpdater</summary>
	public class PlayerManager
	{
		public static readonly PlayerManager instance = new PlayerManager();

		private readonly Dictionary<Property, object> properties = new Dictionary<Property, object>();
		private readonly Dictionary<Property, List<PlayerPropertyUpdater>> updaters = new Dictionary<Property, List<PlayerPropertyUpdater>>();

		private PlayerManager() { }

		/// 征战地图当前关卡
		public int ConquerCurrentMapId { get; set; }

		/// 天下地图当前关卡
		public int WorldCurrentMapId { get; set; }

		public int Icon
		{
			// A property never set is null, which Convert.ToInt32 turns into 0.
			get { return Convert.ToInt32(GetProperty(Property.icon)); }
		}

		public int PlayerLevel
		{
			get { return Convert.ToInt32(GetProperty(Property.playerLevel)); }
		}

		public int Player_UserId
		{
			get { return Convert.ToInt32(GetProperty(Property.user_id)); }
		}

		public object GetProperty(Property p)
		{
			object value;
			properties.TryGetValue(p, out value);
			return value;
		}

		/// 保存属性(byte/short存为int)并通知注册者
		public void SetProperty(Property p, object value)
		{
			// Small integer types are widened so readers always see an int, e.g. a byte level 12
			// is stored as int 12.
			if (value is byte || value is sbyte || value is short || value is ushort) value = Convert.ToInt32(value);
			properties[p] = value;
			List<PlayerPropertyUpdater> list;
			if (updaters.TryGetValue(p, out list))
			{
				// A copy lets an updater unregister during its callback.
				foreach (PlayerPropertyUpdater u in list.ToArray()) u.UpdatePlayerProperty(p, value);
			}
		}

		/// isUpdate: 注册时立即送出当前值
		public void Regist(Property p, PlayerPropertyUpdater updater, bool isUpdate)
		{
			List<PlayerPropertyUpdater> list;
			if (!updaters.TryGetValue(p, out list))
			{
				list = new List<PlayerPropertyUpdater>();
				updaters.Add(p, list);
			}
			// Duplicate registrations for one property are ignored.
			if (!list.Contains(updater)) list.Add(updater);
			// Nothing is sent before a value has been set.
			if (isUpdate && properties.ContainsKey(p)) updater.UpdatePlayerProperty(p, properties[p]);
		}

		public void Unregist(Property p, PlayerPropertyUpdater updater)
		{
			List<PlayerPropertyUpdater> list;
			if (updaters.TryGetValue(p, out list)) list.Remove(updater);
		}

		/// 换号时清空
		public void Clear()
		{
			// Registered updaters are kept.
			properties.Clear();
			ConquerCurrentMapId = 0;
			WorldCurrentMapId = 0;
		}
	}
}
