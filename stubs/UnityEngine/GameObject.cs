// Stands in for Unity's GameObject: name, active state, layer, tag, components, messages.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public sealed class GameObject : Object
{
	internal readonly List<Component> comps = new List<Component>();
	internal bool self = true, scene, keep;
	public int layer;
	public string tag = "Untagged";
	public Transform transform { get; }

	public GameObject() : this("New Game Object") { }
	public GameObject(string name) : this(name, true) { }
	public GameObject(string name, params Type[] components) : this(name, true) { foreach (Type t in components) AddComponent(t); }
	internal GameObject(string name, bool live)
	{
		this.name = name;
		transform = new Transform { go = this };
		comps.Add(transform);
		if (live) Engine.Live(this);
	}

	public GameObject gameObject => this;
	public Animation animation => GetComponent<Animation>();
	public AudioSource audio => GetComponent<AudioSource>();
	public Camera camera => GetComponent<Camera>();
	public Collider collider => GetComponent<Collider>();
	public Renderer renderer => GetComponent<Renderer>();
	public bool activeSelf => self;
	internal bool Chain => self && (transform.parent is null || transform.parent.gameObject.Chain);
	public bool activeInHierarchy => scene && !destroyed && Chain;
	public bool active { get => self; set => SetActive(value); }
	public void SetActive(bool value)
	{
		if (self == value) return;
		self = value;
		Engine.Sync(this);
	}

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	public Component AddComponent(Type type)
	{
		if (type == typeof(Transform)) return null;
		foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			foreach (Type q in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
				if (q != null && GetComponent(q) == null) AddComponent(q);
		// Nothing here stops a second copy of a DisallowMultipleComponent type; Unity refuses it.
		var c = (Component)Activator.CreateInstance(type, true);
		c.go = this;
		comps.Add(c);
		if (scene && c is MonoBehaviour m)
		{
			Engine.behaviours.Add(m);
			Engine.SyncB(m);
		}
		return c;
	}

	public Component GetComponent(Type type)
	{
		foreach (Component c in comps) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
		return null;
	}
	public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
	public Component GetComponent(string type)
	{
		foreach (Component c in comps) if (!c.destroyed && c.GetType().Name == type) return c;
		return null;
	}
	public Component[] GetComponents(Type type) => Collect(type, false, false).ToArray();
	public T[] GetComponents<T>() => Collect(typeof(T), false, false).ConvertAll(c => (T)(object)c).ToArray();
	public Component GetComponentInChildren(Type type) { var l = Collect(type, true, false); return l.Count > 0 ? l[0] : null; }
	public T GetComponentInChildren<T>() => (T)(object)GetComponentInChildren(typeof(T));
	public T GetComponentInChildren<T>(bool includeInactive) { var l = Collect(typeof(T), true, includeInactive); return l.Count > 0 ? (T)(object)l[0] : default; }
	public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) => Collect(type, true, includeInactive).ToArray();
	public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
	public T[] GetComponentsInChildren<T>(bool includeInactive) => Collect(typeof(T), true, includeInactive).ConvertAll(c => (T)(object)c).ToArray();
	public T GetComponentInParent<T>()
	{
		for (Transform t = transform; t != null; t = t.parent)
			if (t.gameObject.Chain && t.gameObject.GetComponent(typeof(T)) is Component c) return (T)(object)c;
		return default;
	}

	List<Component> Collect(Type type, bool deep, bool all, List<Component> r = null)
	{
		r ??= new List<Component>();
		if (deep && !all && !Chain) return r;
		foreach (Component c in comps) if (!c.destroyed && type.IsInstanceOfType(c)) r.Add(c);
		if (deep) foreach (Transform k in transform.kids) if (!k.destroyed) k.gameObject.Collect(type, true, all, r);
		return r;
	}

	public static GameObject Find(string name)
	{
		string rest = null;
		name = name.TrimStart('/');
		int s = name.IndexOf('/');
		if (s >= 0) { rest = name.Substring(s + 1); name = name.Substring(0, s); }
		foreach (GameObject g in Engine.live.ToArray())
		{
			if (g.name != name || !g.activeInHierarchy || (rest != null && g.transform.parent != null)) continue;
			if (rest == null) return g;
			Transform t = g.transform.Find(rest);
			if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
		}
		return null;
	}

	public void SendMessage(string methodName) => Send(methodName, null, SendMessageOptions.RequireReceiver, 0);
	public void SendMessage(string methodName, object value) => Send(methodName, value, SendMessageOptions.RequireReceiver, 0);
	public void SendMessage(string methodName, SendMessageOptions options) => Send(methodName, null, options, 0);
	public void SendMessage(string methodName, object value, SendMessageOptions options) => Send(methodName, value, options, 0);
	public void BroadcastMessage(string methodName) => Send(methodName, null, SendMessageOptions.RequireReceiver, 1);
	public void BroadcastMessage(string methodName, object parameter) => Send(methodName, parameter, SendMessageOptions.RequireReceiver, 1);
	public void BroadcastMessage(string methodName, SendMessageOptions options) => Send(methodName, null, options, 1);
	public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => Send(methodName, parameter, options, 1);
	public void SendMessageUpwards(string methodName) => Send(methodName, null, SendMessageOptions.RequireReceiver, 2);
	public void SendMessageUpwards(string methodName, object value) => Send(methodName, value, SendMessageOptions.RequireReceiver, 2);
	public void SendMessageUpwards(string methodName, SendMessageOptions options) => Send(methodName, null, options, 2);
	public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) => Send(methodName, value, options, 2);

	void Send(string name, object arg, SendMessageOptions opt, int mode)
	{
		// Inactive GameObjects still receive messages in this stub, while Unity sends none to
		// them.
		var targets = new List<GameObject> { this };
		if (mode == 1) foreach (Component c in Collect(typeof(Transform), true, false)) if (c.gameObject != this) targets.Add(c.gameObject);
		if (mode == 2) for (Transform t = transform.parent; t != null; t = t.parent) targets.Add(t.gameObject);
		bool hit = false;
		foreach (GameObject g in targets)
			foreach (Component c in g.comps.ToArray())
				if (c is MonoBehaviour && !c.destroyed) hit |= Engine.Call(c, name, arg, true);
		if (!hit && opt == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
	}
}
