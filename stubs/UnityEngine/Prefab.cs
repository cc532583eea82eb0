// Part of the Resources stand-in (no Unity type): builds a template GameObject from a prefab description.
// Line: <objpath> : <Component> ... ; <Component>.<field>=<value> ; ...  (value: text, number, bool, enum,
// x,y,z vectors/colours, comma lists, @resource path, #objpath in this tree). Unset public Component or
// GameObject fields of the game's scripts get a child object named like the field carrying that component.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

static class Prefab
{
	static Dictionary<string, Type> types;
	const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	static IEnumerable<string> Body(string[] lines) => lines.Select(l => l.Trim()).Where(l => l.Length > 0 && l[0] != '#');

	internal static bool Is(string[] lines)
	{
		string[] body = Body(lines).ToArray();
		if (body.Length == 0) return false;
		string head = body[0].Split(';')[0], root = head.Split(':')[0].Trim();
		return (head.Contains(':') || body.Length > 1) && root.Length > 0 && root.IndexOfAny("{[<\",=/".ToCharArray()) < 0
			&& body.All(l => l.StartsWith(root + "/") || l.Split(';')[0].Split(':')[0].Trim() == root);
	}

	internal static GameObject Build(string path, string[] lines)
	{
		var objs = new Dictionary<string, GameObject>();
		var sets = new List<(GameObject, string)>();
		GameObject root = null;
		foreach (string line in Body(lines))
		{
			string[] segs = line.Split(';');
			string head = segs[0];
			int c = head.IndexOf(':');
			string op = (c < 0 ? head : head.Substring(0, c)).Trim();
			GameObject g = Get(objs, op);
			root ??= g;
			if (c >= 0)
				foreach (string n in head.Substring(c + 1).Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
				{
					Type t = Find(n);
					if (t == null) Debug.LogError("Prefab " + path + ": no component " + n);
					else if (t != typeof(Transform)) g.AddComponent(t);
				}
			for (int i = 1; i < segs.Length; i++) if (segs[i].Contains('=')) sets.Add((g, segs[i]));
		}
		Resources.Keep(path, root);
		foreach (var (g, s) in sets)
		{
			int e = s.IndexOf('='), d = s.LastIndexOf('.', e);
			string cn = s.Substring(0, d).Trim(), fn = s.Substring(d + 1, e - d - 1).Trim();
			object target = cn == "GameObject" ? g : g.comps.FirstOrDefault(x => x.GetType().Name == cn || x.GetType().FullName == cn);
			FieldInfo f = null;
			PropertyInfo p = null;
			for (Type t = target?.GetType(); t != null && f == null && p == null; t = t.BaseType)
			{
				f = t.GetField(fn, All | BindingFlags.DeclaredOnly);
				p = f == null ? t.GetProperty(fn, All | BindingFlags.DeclaredOnly) : null;
			}
			if (f == null && p?.CanWrite != true) { Debug.LogError("Prefab " + path + ": cannot set " + s.Trim()); continue; }
			object v = Parse(s.Substring(e + 1).Trim(), f?.FieldType ?? p.PropertyType, objs);
			if (f != null) f.SetValue(target, v); else p.SetValue(target, v);
		}
		foreach (GameObject g in objs.Values.ToList())
			foreach (Component c in g.comps.ToArray()) Fill(c, 0);
		return root;
	}

	static GameObject Get(Dictionary<string, GameObject> objs, string op)
	{
		if (objs.TryGetValue(op, out GameObject g)) return g;
		int s = op.LastIndexOf('/');
		g = new GameObject(op.Substring(s + 1), false);
		if (s >= 0) g.transform.Attach(Get(objs, op.Substring(0, s)).transform);
		return objs[op] = g;
	}

	internal static Type Find(string name)
	{
		if (types == null || !types.ContainsKey(name))
		{
			var seen = new HashSet<string>();
			var ctx = System.Runtime.Loader.AssemblyLoadContext.GetLoadContext(typeof(Component).Assembly);
			var asms = new Queue<Assembly>(ctx.Assemblies);
			types = new Dictionary<string, Type>();
			while (asms.Count > 0)
			{
				Assembly a = asms.Dequeue();
				if (!seen.Add(a.FullName) || a.FullName.StartsWith("System") || a.FullName.StartsWith("Microsoft")) continue;
				foreach (AssemblyName r in a.GetReferencedAssemblies()) if (!seen.Contains(r.FullName)) try { asms.Enqueue(ctx.LoadFromAssemblyName(r)); } catch (Exception) { }
				Type[] ts;
				try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException x) { ts = x.Types.Where(t => t != null).ToArray(); }
				foreach (Type t in ts)
					if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) { types.TryAdd(t.Name, t); types.TryAdd(t.FullName, t); }
			}
		}
		return types.TryGetValue(name, out Type y) ? y : null;
	}

	static object Fit(Object o, Type t)
	{
		if (o == null || t.IsInstanceOfType(o)) return o;
		GameObject g = o as GameObject ?? (o as Component)?.gameObject;
		return t == typeof(GameObject) ? g : g?.GetComponent(t);
	}

	static object Parse(string s, Type t, Dictionary<string, GameObject> objs)
	{
		Type et = t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
		if (et != null)
		{
			var l = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
			foreach (string x in s.Split(',')) if (x.Trim().Length > 0) l.Add(Parse(x.Trim(), et, objs));
			if (!t.IsArray) return l;
			Array a = Array.CreateInstance(et, l.Count);
			l.CopyTo(a, 0);
			return a;
		}
		if (s.StartsWith("@")) return Fit(Resources.Load(s.Substring(1).Trim(), typeof(Object).IsAssignableFrom(t) && t != typeof(Object) ? t : null), t);
		if (s.StartsWith("#")) return Fit(objs.TryGetValue(s.Substring(1).Trim(), out GameObject g) ? g : null, t);
		if (t == typeof(string) || t == typeof(object)) return s;
		if (t.IsEnum) return Enum.Parse(t, s, true);
		string[] parts = s.Split(',');
		float F(int i) => i < parts.Length ? float.Parse(parts[i], CultureInfo.InvariantCulture) : 0f;
		if (t == typeof(Vector2)) return new Vector2(F(0), F(1));
		if (t == typeof(Vector3)) return new Vector3(F(0), F(1), F(2));
		if (t == typeof(Vector4)) return new Vector4(F(0), F(1), F(2), F(3));
		if (t == typeof(Color)) return new Color(F(0), F(1), F(2), parts.Length > 3 ? F(3) : 1f);
		return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Unity leaves a reference field that the prefab does not set as null. Here, each public
	/// GameObject or concrete Component field still null after the settings gets a child of that
	/// name, found or made, carrying that component. That component is filled in turn, up to four
	/// levels deep, so code that null-checks such fields finds an object.
	/// </summary>
	static void Fill(Component c, int depth)
	{
		for (Type t = c.GetType(); depth < 4 && t != null && t.Assembly != typeof(Object).Assembly && t.Assembly.GetName().Name != "NGUI"; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				Type ft = f.FieldType;
				if (f.IsInitOnly || f.IsNotSerialized || f.IsDefined(typeof(HideInInspector)) || f.GetValue(c) != null) continue;
				if (ft != typeof(GameObject) && (!typeof(Component).IsAssignableFrom(ft) || ft.IsAbstract || ft == typeof(Component) || ft == typeof(Behaviour) || ft == typeof(MonoBehaviour))) continue;
				Transform k = c.transform.Find(f.Name);
				if (k == null) { k = new GameObject(f.Name, false).transform; k.Attach(c.transform); }
				object v = ft == typeof(GameObject) ? k.gameObject : k.GetComponent(ft);
				if (v == null) { Component n = k.gameObject.AddComponent(ft); Fill(n, depth + 1); v = n; }
				f.SetValue(c, v);
			}
	}
}
