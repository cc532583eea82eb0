// Stand-in for the HUDText plug-in: each Add shows a label under this object for its stay time plus one second.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
	public int fontSize = 20;
	readonly List<UILabel> mLabels = new List<UILabel>();
	readonly List<float> mEnds = new List<float>();

	public void Add(string text, Color c, float stayDuration)
	{
		GameObject go = new GameObject("HUDText");
		go.layer = gameObject.layer;
		go.transform.parent = transform;
		go.transform.localScale = new Vector3(fontSize, fontSize, 1f);
		UILabel l = go.AddComponent<UILabel>();
		l.text = text;
		l.color = c;
		mLabels.Add(l);
		mEnds.Add(Time.time + stayDuration + 1f);
	}

	void Update()
	{
		for (int i = mLabels.Count - 1; i >= 0; i--)
		{
			if (Time.time < mEnds[i]) continue;
			if (mLabels[i] != null) Destroy(mLabels[i].gameObject);
			mLabels.RemoveAt(i);
			mEnds.RemoveAt(i);
		}
	}
}
