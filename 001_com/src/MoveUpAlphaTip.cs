/*
 * Setting Msg shows the text, then slides the object up by distance while fading it from opaque to
 * clear over duration. The object is destroyed once duration has passed.
 */
using UnityEngine;

public class MoveUpAlphaTip : MonoBehaviour
{
	public UILabel label;
	public float distance = 60f;
	public float duration = 1f;

	public string Msg
	{
		set
		{
			label.text = value;
			Vector3 v = transform.localPosition;
			TweenPosition tp = gameObject.AddComponent<TweenPosition>();
			tp.from = v;
			v.y += distance;
			tp.to = v;
			tp.duration = duration;
			TweenAlpha ta = gameObject.AddComponent<TweenAlpha>();
			ta.from = 1f;
			ta.to = 0f;
			ta.duration = duration;
			Destroy(gameObject, duration);
		}
	}
}
