// Stands in for Unity's Animator: keeps the parameters set on it.
using System.Collections.Generic;

namespace UnityEngine;

public class Animator : Behaviour
{
	readonly Dictionary<string, object> values = new Dictionary<string, object>();
	public float speed = 1f;
	public void SetBool(string name, bool value) => values[name] = value;
	public bool GetBool(string name) => values.TryGetValue(name, out object v) && (bool)v;
	public void SetInteger(string name, int value) => values[name] = value;
	public void SetFloat(string name, float value) => values[name] = value;
	/// <summary>
	/// Stays set here, while Unity clears a trigger once a transition consumes it.
	/// </summary>
	public void SetTrigger(string name) => values[name] = true;
}
