/*
 * Static helpers shared across the views. Every getInst overload instantiates a prefab and
 * reparents it through place, which then rewrites the copy's local scale, position and rotation.
 * General icons share a reference count in iconRefs. ChangeGeneralSpriteIcon adds one on success
 * and DelGeneralSpriteIcon removes one, unloading unused assets when the last goes.
 * ChangeGeneralSpriteIcon2 sets the icon without counting.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.io;

/// <summary>Utils 公用的静态方法：实例化、显示隐藏、图标、时间与数字格式</summary>
public static class Utils {
	private const string GENERAL_ICON_PATH = "GeneralIcon/";
	private static readonly System.Random rand = new System.Random();
	/// <summary>
	/// Icon name mapped to how many successful ChangeGeneralSpriteIcon calls still hold it.
	/// </summary>
	private static readonly Dictionary<string, int> iconRefs = new Dictionary<string, int>();

	public static void SetActive(GameObject go, bool state) {
		if (go != null) {
			go.SetActive(state);
		}
	}

	public static bool IsActive(GameObject go) {
		return IsActive(go, true);
	}

	// inHierarchy: 父节点隐藏时也算隐藏
	public static bool IsActive(GameObject go, bool inHierarchy) {
		if (go == null) {
			return false;
		}
		if (!inHierarchy) {
			return go.activeSelf;
		}
		for (Transform t = go.transform; t != null; t = t.parent) {
			if (!t.gameObject.activeSelf) {
				return false;
			}
		}
		return true;
	}

	// 实例化到parent下，保留预设自身的位置、缩放、旋转
	public static GameObject getInst(GameObject parent, UnityEngine.Object prefab) {
		GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
		Transform t = go.transform;
		// The prefab's own local values, read from the new copy before parenting, are passed on so
		// they survive the reparent.
		return place(go, parent, t.localScale, t.localPosition, t.localRotation);
	}

	public static GameObject getInst(GameObject parent, UnityEngine.Object prefab, Vector3 localPosition) {
		GameObject go = getInst(parent, prefab);
		go.transform.localPosition = localPosition;
		return go;
	}

	// 放到target的位置
	public static GameObject getInst(GameObject parent, UnityEngine.Object prefab, Transform target) {
		return getInst(parent, prefab, target.localPosition);
	}

	public static GameObject getInst(GameObject parent, UnityEngine.Object prefab, Vector3 localScale, Vector3 localPosition, Quaternion localRotation) {
		return place(UnityEngine.Object.Instantiate(prefab) as GameObject, parent, localScale, localPosition, localRotation);
	}

	private static GameObject place(GameObject go, GameObject parent, Vector3 localScale, Vector3 localPosition, Quaternion localRotation) {
		Transform t = go.transform;
		// Setting parent keeps the world position and changes local values, so the next lines set
		// the local values back.
		t.parent = parent.transform;
		t.localScale = localScale;
		t.localPosition = localPosition;
		t.localRotation = localRotation;
		return go;
	}

	public static T findParent<T>(Transform t, int depth) where T : Component {
		// Checks from t's parent upward, never t itself; depth 10 tries at most ten ancestors.
		for (Transform p = t.parent; p != null && depth-- > 0; p = p.parent) {
			T c = p.GetComponent<T>();
			if (c != null) {
				return c;
			}
		}
		return null;
	}

	public static void ConnectToServer(string ip, int port) {
		SocketClient.instance.Connect(ip, port);
	}

	public static Texture LoadTextureAsResource(string path) {
		return Resources.Load(path) as Texture;
	}

	/// 武将头像：每个头像一个图集，按引用计数释放
	public static bool ChangeGeneralSpriteIcon(UISprite sprite, string icon) {
		if (!setIcon(sprite, icon)) {
			return false;
		}
		int n;
		// A missing key leaves n at 0, so the first use stores 1.
		iconRefs.TryGetValue(icon, out n);
		iconRefs[icon] = n + 1;
		return true;
	}

	public static void ChangeGeneralSpriteIcon2(UISprite sprite, string icon) {
		// No count is taken, so DelGeneralSpriteIcon only tracks icons set through the counting
		// method.
		setIcon(sprite, icon);
	}

	private static bool setIcon(UISprite sprite, string icon) {
		// The atlas prefab under GeneralIcon/ and the sprite inside it share the icon's name.
		GameObject go = Resources.Load(GENERAL_ICON_PATH + icon) as GameObject;
		UIAtlas atlas = go == null ? null : go.GetComponent<UIAtlas>();
		if (atlas == null) {
			return false;
		}
		sprite.atlas = atlas;
		sprite.spriteName = icon;
		return true;
	}

	public static void DelGeneralSpriteIcon(string icon) {
		int n;
		if (!iconRefs.TryGetValue(icon, out n)) {
			return;
		}
		// A count of 2 becomes 1; a count of 1 drops the key and unloads unused assets; an unknown
		// icon does nothing.
		if (n > 1) {
			iconRefs[icon] = n - 1;
		} else {
			iconRefs.Remove(icon);
			Resources.UnloadUnusedAssets();
		}
	}

	/// [min, max] 的随机整数
	public static int GetRand(int min, int max) {
		// Next excludes its upper bound, hence max + 1: GetRand(1, 3) gives 1, 2 or 3.
		return max <= min ? min : rand.Next(min, max + 1);
	}

	/// 4个字节拼成一个int：type在最高位
	public static int GetIntData(int type, int a, int b, int c) {
		// Only the low 8 bits of each part are kept: GetIntData(1, 2, 3, 4) is 0x01020304, and a
		// type of 128 or more makes the result negative.
		return (type & 0xFF) << 24 | (a & 0xFF) << 16 | (b & 0xFF) << 8 | (c & 0xFF);
	}

	public static string replace(string src, string key, string value) {
		return src.Replace(key, value);
	}

	public static string replace(string src, string[] keys, string[] values) {
		// Replacements run in order, so a later key can match text an earlier value put in; values
		// needs at least as many entries as keys.
		for (int i = 0; i < keys.Length; i++) {
			src = src.Replace(keys[i], values[i]);
		}
		return src;
	}

	/// 大数字显示：10万以上用"万"，1亿以上用"亿"
	public static string dataConversion(long value) {
		// Integer division drops the rest: 123456789 gives 1亿, 234567 gives 23万, 99999 stays as it
		// is.
		if (value >= 100000000) {
			return value / 100000000 + "亿";
		}
		return value >= 100000 ? value / 10000 + "万" : Convert.ToString(value);
	}

	/// 下注金额：1万以上保留一位小数的"万"
	public static string convertData(long value) {
		// At most one decimal: 15000 gives 1.5万, 20000 gives 2万, 9999 stays as it is.
		return value >= 10000 ? (value / 10000.0).ToString("0.#") + "万" : Convert.ToString(value);
	}

	/// 毫秒
	public static long getCurrentTime() {
		// Milliseconds since the Unix epoch, in UTC.
		return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	/// 00:00:00
	public static string GetDurationTimeString(int seconds) {
		if (seconds < 0) {
			seconds = 0;
		}
		// Hours are not capped at 24: 90061 gives 25:01:01.
		return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
	}

	/// 1小时2分3秒
	public static string GetDurationTimeString2(int seconds) {
		if (seconds <= 0) {
			return "0秒";
		}
		string s = string.Empty;
		// Zero parts are skipped: 3723 gives 1小时2分3秒, 3600 gives 1小时, 60 gives 1分.
		if (seconds >= 3600) {
			s += seconds / 3600 + "小时";
		}
		if (seconds % 3600 >= 60) {
			s += seconds / 60 % 60 + "分";
		}
		return seconds % 60 > 0 ? s + seconds % 60 + "秒" : s;
	}

	/// 毫秒时间 → 本地时间
	public static string GetDataByLong(long time) {
		// Shown in the device's local time zone, without the year.
		return DateTimeOffset.FromUnixTimeMilliseconds(time).LocalDateTime.ToString("MM-dd HH:mm:ss");
	}

	public static string createTradeNo() {
		// Local time to the millisecond, followed by four random digits from 1000 to 9999.
		return DateTime.Now.ToString("yyyyMMddHHmmssfff") + rand.Next(1000, 10000);
	}
}
