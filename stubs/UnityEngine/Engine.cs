// Not a Unity type: the engine's own frame loop that the host drives (Unity runs this internally).
// Engine.Frame(seconds) advances Time and runs invokes, Start, Update, coroutines, animation events, LateUpdate, then pending Destroys.
// Engine.Reset() destroys every object and clears engine state for a fresh world. Engine.Errors collects script exceptions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
	internal class Inv { public MonoBehaviour m; public string name; public double due; public float rate; }
	internal static readonly List<GameObject> live = new List<GameObject>();
	internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
	internal static readonly List<Inv> invokes = new List<Inv>();
	internal static readonly List<Coroutine> routines = new List<Coroutine>();
	internal static readonly List<(Object o, double due)> doomed = new List<(Object, double)>();
	static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
	internal static bool inFrame;
	public static readonly List<Exception> Errors = new List<Exception>();

	public static void Frame(float seconds)
	{
		// what the host's input destroyed between two frames goes first, as at the end of the frame that took that input
		foreach (var d in doomed.ToArray()) if (d.due == double.MinValue) { doomed.Remove(d); Kill(d.o); }
		inFrame = true;
		Time.frameCount++;
		Time.deltaTime = seconds * Time.timeScale;
		Time.unscaledDeltaTime = seconds;
		Time.now += Time.deltaTime;
		Time.real += seconds;
		for (int n = 0; n < 100000; n++)
		{
			Inv next = null;
			foreach (Inv i in invokes) if (i.due <= Time.now && (next == null || i.due < next.due)) next = i;
			if (next == null) break;
			if (next.rate < 0) invokes.Remove(next);
			else next.due = next.rate > 0 ? next.due + next.rate : Time.now + 1e-6;
			if (!next.m.destroyed) Call(next.m, next.name, null, false);
		}
		foreach (MonoBehaviour m in behaviours.ToArray()) if (Ready(m)) Begin(m);
		foreach (MonoBehaviour m in behaviours.ToArray()) if (Ready(m)) { Begin(m); Call(m, "Update", null, false); }
		foreach (Coroutine r in routines.ToArray())
			if (r.m.destroyed || !r.m.gameObject.activeInHierarchy) routines.Remove(r);
			else if (r.frame != Time.frameCount && Time.now >= r.wait && (r.on == null || r.on.done)) Step(r);
		Animation.Advance();
		foreach (MonoBehaviour m in behaviours.ToArray()) if (Ready(m) && m.started) Call(m, "LateUpdate", null, false);
		foreach (var d in doomed.ToArray()) if (d.due <= Time.now) { doomed.Remove(d); Kill(d.o); }
		behaviours.RemoveAll(m => m.destroyed);
		live.RemoveAll(g => g.destroyed);
		inFrame = false;
		Application.LoadPending();
	}

	public static void Reset()
	{
		foreach (GameObject g in live.ToArray()) if (g.transform.parent is null) Kill(g);
		live.Clear(); behaviours.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear(); Errors.Clear();
		Time.now = Time.real = 0; Time.deltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
		Application.Clear();
		Resources.Clear();
	}

	static bool Ready(MonoBehaviour m) => !m.destroyed && m.awoken && m.on && m.gameObject.activeInHierarchy;
	static void Begin(MonoBehaviour m) { if (!m.started) { m.started = true; Call(m, "Start", null, false); } }

	internal static void Live(GameObject g)
	{
		var all = new List<GameObject>();
		void Walk(GameObject x) { all.Add(x); foreach (Transform k in x.transform.kids) Walk(k.gameObject); }
		Walk(g);
		foreach (GameObject x in all)
		{
			x.scene = true;
			live.Add(x);
			foreach (Component c in x.comps) if (c is MonoBehaviour m) behaviours.Add(m);
		}
		Sync(g);
	}

	internal static void Sync(GameObject g)
	{
		if (!g.scene || g.destroyed) return;
		foreach (Component c in g.comps.ToArray()) if (c is MonoBehaviour m) SyncB(m);
		foreach (Transform k in g.transform.kids.ToArray()) Sync(k.gameObject);
	}

	internal static void SyncB(MonoBehaviour m)
	{
		if (m.destroyed || !m.go.scene) return;
		if (!m.awoken && m.go.activeInHierarchy) { m.awoken = true; Call(m, "Awake", null, false); }
		bool act = m.go.activeInHierarchy;
		if (m.destroyed) return;
		if (act && m.on && !m.isOn) { m.isOn = true; Call(m, "OnEnable", null, false); }
		else if (!(act && m.on) && m.isOn) { m.isOn = false; Call(m, "OnDisable", null, false); }
		if (!act) routines.RemoveAll(r => r.m == m);
	}

	internal static void Kill(Object o)
	{
		if (o is null || o.destroyed) return;
		if (o is GameObject g)
		{
			foreach (Component c in g.comps.ToArray()) if (c is MonoBehaviour m) End(m);
			foreach (Transform k in g.transform.kids.ToArray()) Kill(k.gameObject);
			foreach (Component c in g.comps) c.destroyed = true;
			g.destroyed = true;
			g.transform.up_?.kids.Remove(g.transform);
		}
		else if (o is Component c)
		{
			if (c is Transform) return;
			if (c is MonoBehaviour m) End(m);
			c.destroyed = true;
			c.go.comps.Remove(c);
		}
		else o.destroyed = true;
	}

	static void End(MonoBehaviour m)
	{
		if (m.isOn) { m.isOn = false; Call(m, "OnDisable", null, false); }
		if (m.awoken) Call(m, "OnDestroy", null, false);
		invokes.RemoveAll(i => i.m == m);
		routines.RemoveAll(r => r.m == m);
	}

	internal static void AddInvoke(MonoBehaviour m, string name, float time, float rate)
	{
		if (Pick(m.GetType(), name, null, false) == null) { Debug.LogError("Trying to Invoke method: " + m.GetType().Name + "." + name + " couldn't be called."); return; }
		invokes.Add(new Inv { m = m, name = name, due = Time.now + time, rate = rate });
	}

	internal static Coroutine Run(MonoBehaviour m, IEnumerator e)
	{
		var r = new Coroutine { m = m };
		r.stack.Push(e);
		routines.Add(r);
		Step(r);
		return r;
	}

	static void Step(Coroutine r)
	{
		r.frame = Time.frameCount;
		r.on = null;
		while (r.stack.Count > 0)
		{
			IEnumerator e = r.stack.Peek();
			bool more;
			try { more = e.MoveNext(); }
			catch (Exception x) { Report(x); more = false; r.stack.Clear(); }
			if (!more) { if (r.stack.Count > 0) r.stack.Pop(); continue; }
			object y = e.Current;
			if (y is IEnumerator n) { r.stack.Push(n); continue; }
			if (y is WaitForSeconds w) r.wait = Time.now + w.seconds;
			else if (y is Coroutine c) r.on = c;
			// Yielded values not handled above, null included, resume on a later frame here; Unity
			// resumes WaitForEndOfFrame at the end of the same frame.
			return;
		}
		r.done = true;
		routines.Remove(r);
	}

	static MethodInfo[] Methods(Type t, string name)
	{
		if (methods.TryGetValue((t, name), out MethodInfo[] r)) return r;
		var l = new List<MethodInfo>();
		for (Type b = t; b != null && b != typeof(MonoBehaviour); b = b.BaseType)
			foreach (MethodInfo mi in b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (mi.Name == name && !mi.IsGenericMethodDefinition) l.Add(mi);
		return methods[(t, name)] = l.ToArray();
	}

	static MethodInfo Pick(Type t, string name, object arg, bool withArg)
	{
		MethodInfo zero = null, one = null;
		foreach (MethodInfo mi in Methods(t, name))
		{
			if ((zero ?? one) != null && (zero ?? one).DeclaringType != mi.DeclaringType) break; // the most derived class's method wins
			ParameterInfo[] ps = mi.GetParameters();
			if (ps.Length == 0) zero ??= mi;
			else if (withArg && ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) one ??= mi;
		}
		return arg != null ? one ?? zero : zero ?? one;
	}

	internal static bool Call(Component c, string name, object arg, bool withArg)
	{
		MethodInfo mi = Pick(c.GetType(), name, arg, withArg);
		if (mi == null) return false;
		try
		{
			object r = mi.Invoke(c, BindingFlags.DoNotWrapExceptions, null, mi.GetParameters().Length == 0 ? null : new[] { arg }, null);
			if (r is IEnumerator e && c is MonoBehaviour m) Run(m, e);
		}
		catch (Exception x) { Report(x); }
		return true;
	}

	internal static void Report(Exception x)
	{
		// Exceptions from script methods are kept in Errors and printed to standard error; Unity
		// logs them to its console.
		Errors.Add(x);
		Console.Error.WriteLine(x);
	}
}
