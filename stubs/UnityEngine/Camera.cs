// Stands in for Unity's Camera: its settings and plain screen/world maths (no rendering).
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class Camera : Behaviour
{
	public bool orthographic;
	public float orthographicSize = 5f, fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth;
	public int cullingMask = -1;
	public Rect rect = new Rect(0, 0, 1, 1);
	public float fov { get => fieldOfView; set => fieldOfView = value; }
	public float aspect => pixelWidth / (float)pixelHeight;
	public int pixelWidth => (int)(Screen.width * rect.width);
	public int pixelHeight => (int)(Screen.height * rect.height);
	public Rect pixelRect => new Rect(Screen.width * rect.x, Screen.height * rect.y, pixelWidth, pixelHeight);

	public static Camera[] allCameras
	{
		get
		{
			var l = new List<Camera>();
			foreach (Camera c in FindObjectsOfType(typeof(Camera))) if (c.enabled) l.Add(c);
			return l.ToArray();
		}
	}
	public static Camera main
	{
		get
		{
			Camera[] a = allCameras;
			// With no enabled camera tagged MainCamera, this stub falls back to the first enabled
			// one; Unity returns null.
			return Array.Find(a, c => c.tag == "MainCamera") ?? (a.Length > 0 ? a[0] : null);
		}
	}

	float Half(float z) => orthographic ? orthographicSize : MathF.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;

	public Vector3 WorldToViewportPoint(Vector3 p)
	{
		Vector3 l = transform.InverseTransformPoint(p);
		float h = Half(l.z);
		return new Vector3((l.x / (h * aspect) + 1f) * 0.5f, (l.y / h + 1f) * 0.5f, l.z);
	}
	public Vector3 ViewportToWorldPoint(Vector3 v)
	{
		float h = Half(v.z);
		return transform.TransformPoint(new Vector3((v.x * 2f - 1f) * h * aspect, (v.y * 2f - 1f) * h, v.z));
	}
	public Vector3 WorldToScreenPoint(Vector3 p)
	{
		Vector3 v = WorldToViewportPoint(p);
		return new Vector3(pixelRect.x + v.x * pixelWidth, pixelRect.y + v.y * pixelHeight, v.z);
	}
	public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(ScreenToViewportPoint(s));
	public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3((s.x - pixelRect.x) / pixelWidth, (s.y - pixelRect.y) / pixelHeight, s.z);
	public Ray ScreenPointToRay(Vector3 s)
	{
		Vector3 a = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane));
		return new Ray(a, orthographic ? transform.forward : a - transform.position);
	}
}
