// Stands in for Unity's Transform: hierarchy, position, rotation and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component, IEnumerable
{
	internal Transform up_;
	internal readonly List<Transform> kids = new List<Transform>();
	public Vector3 localPosition { get; set; }
	public Quaternion localRotation { get; set; } = Quaternion.identity;
	public Vector3 localScale { get; set; } = Vector3.one;

	internal void Set(Transform s) { localPosition = s.localPosition; localRotation = s.localRotation; localScale = s.localScale; }
	internal void Attach(Transform p) { up_ = p; p.kids.Add(this); }

	public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
	public Vector3 position
	{
		get => up_ is null ? localPosition : up_.TransformPoint(localPosition);
		set => localPosition = up_ is null ? value : up_.InverseTransformPoint(value);
	}
	public Quaternion rotation
	{
		get => up_ is null ? localRotation : up_.rotation * localRotation;
		set => localRotation = up_ is null ? value : Quaternion.Inverse(up_.rotation) * value;
	}
	public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
	public Vector3 lossyScale => up_ is null ? localScale : Vector3.Scale(up_.lossyScale, localScale);
	public Vector3 right => rotation * Vector3.right;
	public Vector3 up => rotation * Vector3.up;
	public Vector3 forward => rotation * Vector3.forward;

	public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
	public Vector3 InverseTransformPoint(Vector3 p) => Div(Quaternion.Inverse(rotation) * (p - position), lossyScale);
	public Vector3 TransformDirection(Vector3 d) => rotation * d;
	public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;
	static float Div(float a, float b) => b == 0 ? a : a / b;
	static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(Div(a.x, b.x), Div(a.y, b.y), Div(a.z, b.z));

	/// <summary>
	/// Adds the offset straight to localPosition, unlike Unity's Translate, which by default moves
	/// along the transform's own axes, so results differ once the transform is rotated or its
	/// parent is rotated or scaled.
	/// </summary>
	public void Translate(Vector3 translation) => localPosition += translation;
	public void Rotate(Vector3 eulerAngles) => localRotation *= Quaternion.Euler(eulerAngles);

	public Transform parent { get => up_; set => SetParent(value, true); }
	public void SetParent(Transform p) => SetParent(p, true);
	public void SetParent(Transform p, bool worldPositionStays)
	{
		if (ReferenceEquals(p, up_) || (p is not null && p.IsChildOf(this))) return;
		Vector3 wp = position, ws = lossyScale;
		Quaternion wr = rotation;
		up_?.kids.Remove(this);
		up_ = null;
		if (p is not null) Attach(p);
		if (worldPositionStays)
		{
			position = wp;
			rotation = wr;
			localScale = p is null ? ws : Div(ws, p.lossyScale);
		}
		Engine.Sync(go);
	}
	public Transform root { get { Transform t = this; while (t.up_ is not null) t = t.up_; return t; } }
	public bool IsChildOf(Transform p) { for (Transform t = this; t is not null; t = t.up_) if (ReferenceEquals(t, p)) return true; return false; }
	public int childCount => kids.Count;
	public int GetChildCount() => kids.Count;
	public Transform GetChild(int index) => kids[index];
	public void DetachChildren() { foreach (Transform k in kids.ToArray()) k.parent = null; }
	public Transform FindChild(string name) => Find(name);
	public Transform Find(string name)
	{
		Transform t = this;
		foreach (string s in name.Split('/'))
		{
			Transform n = null;
			foreach (Transform k in t.kids) if (!k.destroyed && k.name == s) { n = k; break; }
			if (n is null) return null;
			t = n;
		}
		return t;
	}
	public IEnumerator GetEnumerator() => kids.ToArray().GetEnumerator();
}
