// Stands in for Unity's UnityEngine.Object: base of engine objects; Instantiate, Destroy, null on destruction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	static int ids;
	internal bool destroyed;
	int id = ++ids;
	string objName = "";
	public virtual string name { get => objName; set => objName = value; }
	public int GetInstanceID() => id;

	public static bool operator ==(Object a, Object b)
	{
		bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
		return an || bn ? an && bn : ReferenceEquals(a, b);
	}
	public static bool operator !=(Object a, Object b) => !(a == b);
	public static implicit operator bool(Object o) => o != null;
	public override bool Equals(object o) => o is Object x ? this == x : o == null && destroyed;
	public override int GetHashCode() => id;

	public static Object Instantiate(Object original) => Instantiate(original, null, null);
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Instantiate(original, (Vector3?)position, rotation);

	static Object Instantiate(Object original, Vector3? pos, Quaternion? rot)
	{
		if (original == null) throw new ArgumentException("The thing you want to instantiate is null.");
		GameObject src = original as GameObject ?? (original as Component)?.gameObject;
		if (src == null)
		{
			// The copy is shallow, so a cloned Material shares its property dictionary with the
			// original and later Set calls show on both; Unity's Instantiate gives an independent
			// copy.
			var o = (Object)original.MemberwiseClone();
			o.id = ++ids;
			return o;
		}
		var map = new Dictionary<Object, Object>();
		var pairs = new List<(Component, Component)>();
		GameObject g = CloneTree(src, map, pairs);
		g.name = src.name + "(Clone)";
		Transform t = g.transform, st = src.transform;
		t.localPosition = pos ?? st.position;
		t.localRotation = rot ?? st.rotation;
		foreach (var (a, b) in pairs)
		{
			for (Type ty = a.GetType(); ty != typeof(MonoBehaviour) && ty != typeof(Behaviour) && ty != typeof(Component); ty = ty.BaseType)
				foreach (FieldInfo f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Unlike Unity, which copies only serialized fields and deep-copies nested
					// serializable objects, this stub also copies auto-property backing fields,
					// copies arrays and lists but shares their non-engine elements, and leaves any
					// other reference-type field as the new component's constructor set it.
					if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField)) || f.Name.EndsWith("k__BackingField"))) continue;
					if (Copy(f.GetValue(a), f.FieldType, map, out object v)) f.SetValue(b, v);
				}
			if (a is Behaviour ba) ((Behaviour)b).on = ba.on;
		}
		Engine.Live(g);
		return map[original];
	}

	static GameObject CloneTree(GameObject s, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
	{
		var g = new GameObject(s.name, false) { layer = s.layer, tag = s.tag, self = s.self };
		map[s] = g;
		map[s.transform] = g.transform;
		g.transform.Set(s.transform);
		foreach (Component c in s.comps)
		{
			if (c is Transform || c.destroyed) continue;
			var d = (Component)Activator.CreateInstance(c.GetType(), true);
			d.go = g;
			g.comps.Add(d);
			map[c] = d;
			pairs.Add((c, d));
		}
		foreach (Transform k in s.transform.kids)
			if (!k.destroyed) CloneTree(k.gameObject, map, pairs).transform.Attach(g.transform);
		return g;
	}

	static object Remap(object v, Dictionary<Object, Object> map) => v is Object o && map.TryGetValue(o, out Object n) ? n : v;

	static bool Copy(object v, Type t, Dictionary<Object, Object> map, out object r)
	{
		r = v;
		if (v == null || v is string || t.IsValueType) return true;
		if (v is Object) { r = Remap(v, map); return true; }
		if (v is Array a && a.Rank == 1)
		{
			var n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
			for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
			r = n;
			return true;
		}
		if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
		{
			var l = (IList)Activator.CreateInstance(t);
			foreach (object e in (IList)v) l.Add(Remap(e, map));
			r = l;
			return true;
		}
		return false;
	}

	public static void Destroy(Object obj) => Destroy(obj, 0f);
	public static void Destroy(Object obj, float t) { if (obj is not null) Engine.doomed.Add((obj, t > 0 ? Time.now + t : double.MinValue)); }
	public static void DestroyObject(Object obj) => Destroy(obj);
	public static void DestroyObject(Object obj, float t) => Destroy(obj, t);
	public static void DestroyImmediate(Object obj) => Engine.Kill(obj);
	public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => Engine.Kill(obj);

	public static void DontDestroyOnLoad(Object target)
	{
		GameObject g = target as GameObject ?? (target as Component)?.gameObject;
		if (g != null) g.transform.root.gameObject.keep = true;
	}

	public static Object[] FindObjectsOfType(Type type)
	{
		var r = new List<Object>();
		foreach (GameObject g in Engine.live)
			if (!g.destroyed && g.activeInHierarchy)
			{
				if (type.IsInstanceOfType(g)) r.Add(g);
				foreach (Component c in g.comps) if (!c.destroyed && type.IsInstanceOfType(c)) r.Add(c);
			}
		return r.ToArray();
	}
	public static Object FindObjectOfType(Type type) { var a = FindObjectsOfType(type); return a.Length > 0 ? a[0] : null; }
	public static T FindObjectOfType<T>() where T : Object => FindObjectOfType(typeof(T)) as T;
	public static T[] FindObjectsOfType<T>() where T : Object => Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
}
