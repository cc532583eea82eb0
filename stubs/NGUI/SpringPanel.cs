// Stand-in for NGUI's SpringPanel: eases a panel to a local position on game time, keeping its clip range over the same view.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target;
	public float strength = 10f;
	public OnFinished onFinished;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 before = transform.localPosition;
		Vector3 after = before + (target - before) * Mathf.Min(1f, strength * Time.deltaTime);
		bool done = Vector3.Distance(after, target) < 0.01f;
		if (done) after = target;
		transform.localPosition = after;
		UIPanel p = GetComponent<UIPanel>();
		if (p != null)
		{
			Vector4 c = p.clipRange;
			c.x -= after.x - before.x;
			c.y -= after.y - before.y;
			p.clipRange = c;
		}
		if (!done) return;
		enabled = false;
		if (onFinished != null) onFinished();
	}
}
