// Stands in for Unity's AndroidJavaClass (the publisher's Android SDK is absent): calls do nothing, typed calls return default.
namespace UnityEngine;

public class AndroidJavaClass : AndroidJavaObject
{
	public AndroidJavaClass(string className) : base(className) { }
}
