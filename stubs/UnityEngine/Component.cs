// Stands in for Unity's Component: something attached to a GameObject.
using System;

namespace UnityEngine;

public class Component : Object
{
	internal GameObject go;
	public GameObject gameObject => go;
	public Transform transform => go?.transform;
	public override string name { get => go.name; set => go.name = value; }
	public string tag { get => go.tag; set => go.tag = value; }
	public bool CompareTag(string tag) => go.tag == tag;
	public Animation animation => go.animation;
	public AudioSource audio => go.audio;
	public Camera camera => go.camera;
	public Collider collider => go.collider;
	public Renderer renderer => go.renderer;

	public Component GetComponent(Type type) => go.GetComponent(type);
	public T GetComponent<T>() => go.GetComponent<T>();
	public Component GetComponent(string type) => go.GetComponent(type);
	public Component[] GetComponents(Type type) => go.GetComponents(type);
	public T[] GetComponents<T>() => go.GetComponents<T>();
	public Component GetComponentInChildren(Type type) => go.GetComponentInChildren(type);
	public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
	public T GetComponentInChildren<T>(bool includeInactive) => go.GetComponentInChildren<T>(includeInactive);
	public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) => go.GetComponentsInChildren(type, includeInactive);
	public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
	public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
	public T GetComponentInParent<T>() => go.GetComponentInParent<T>();

	public void SendMessage(string methodName) => go.SendMessage(methodName);
	public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
	public void SendMessage(string methodName, SendMessageOptions options) => go.SendMessage(methodName, options);
	public void SendMessage(string methodName, object value, SendMessageOptions options) => go.SendMessage(methodName, value, options);
	public void BroadcastMessage(string methodName) => go.BroadcastMessage(methodName);
	public void BroadcastMessage(string methodName, object parameter) => go.BroadcastMessage(methodName, parameter);
	public void BroadcastMessage(string methodName, SendMessageOptions options) => go.BroadcastMessage(methodName, options);
	public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => go.BroadcastMessage(methodName, parameter, options);
	public void SendMessageUpwards(string methodName) => go.SendMessageUpwards(methodName);
	public void SendMessageUpwards(string methodName, object value) => go.SendMessageUpwards(methodName, value);
	public void SendMessageUpwards(string methodName, SendMessageOptions options) => go.SendMessageUpwards(methodName, options);
	public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) => go.SendMessageUpwards(methodName, value, options);
}
