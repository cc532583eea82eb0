// Stands in for Unity's MonoBehaviour: script base with Invoke and coroutines (driven by Engine.Frame).
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
	internal bool awoken, started, isOn;

	public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1);
	public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
	public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.m == this);
	public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.m == this && i.name == methodName);
	public bool IsInvoking() => Engine.invokes.Exists(i => i.m == this);
	public bool IsInvoking(string methodName) => Engine.invokes.Exists(i => i.m == this && i.name == methodName);

	public Coroutine StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
	public void StopCoroutine(Coroutine routine) => Engine.routines.Remove(routine);
	public void StopAllCoroutines() => Engine.routines.RemoveAll(r => r.m == this);

	public static void print(object message) => Debug.Log(message);
}
