// Stands in for Unity's AndroidJavaObject (the publisher's Android SDK is absent): calls do nothing, typed calls return default.
using System;

namespace UnityEngine;

public class AndroidJavaObject : IDisposable
{
	public AndroidJavaObject(string className, params object[] args) { }
	public void Call(string methodName, params object[] args) { }
	public T Call<T>(string methodName, params object[] args) => default;
	public void CallStatic(string methodName, params object[] args) { }
	public T CallStatic<T>(string methodName, params object[] args) => default;
	public T Get<T>(string fieldName) => default;
	public T GetStatic<T>(string fieldName) => default;
	public void Dispose() { }
}
