// Stand-in for NGUI's UITweener: an enabled tween advances on game time (after its delay) and applies its value;
// a Once tween stops at its end and sends callWhenFinished to eventReceiver.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }

	public Method method;
	public Style style;
	public float delay;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;

	float mFactor, mStart;
	int mDir = 1;
	bool mStarted;

	void Update()
	{
		if (!mStarted) { mStarted = true; mStart = Time.time + delay; }
		if (Time.time < mStart) return;
		// NGUI's UITweener ignores Time.timeScale by default and steps on real time. This one
		// always uses scaled game time, so a timeScale of 0 freezes it.
		float dt = Mathf.Min(Time.deltaTime, Time.time - mStart);
		mFactor += (duration > 0f ? dt / duration : 1f) * mDir;
		if (style == Style.Loop && mFactor > 1f) mFactor -= (float)System.Math.Floor(mFactor);
		else if (style == Style.PingPong && (mFactor > 1f || mFactor < 0f)) { mFactor = mFactor > 1f ? 2f - mFactor : -mFactor; mDir = -mDir; }
		bool done = style == Style.Once && (mDir > 0 ? mFactor >= 1f : mFactor <= 0f);
		mFactor = Mathf.Clamp01(mFactor);
		OnUpdate(Ease(mFactor));
		if (!done) return;
		enabled = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
	}

	float Ease(float f)
	{
		const float pi = (float)System.Math.PI;
		switch (method)
		{
			case Method.EaseIn: return 1f - (float)System.Math.Cos(f * pi * 0.5f);
			case Method.EaseOut: return (float)System.Math.Sin(f * pi * 0.5f);
			case Method.EaseInOut: return f - (float)System.Math.Sin(f * pi * 2f) / (pi * 2f);
			case Method.BounceIn: return 1f - Bounce(1f - f);
			case Method.BounceOut: return Bounce(f);
		}
		return f;
	}

	static float Bounce(float f)
	{
		return 1f - System.Math.Abs((float)System.Math.Cos(f * 3f * (float)System.Math.PI)) * (1f - f);
	}

	protected abstract void OnUpdate(float f);

	public void Play(bool forward)
	{
		mDir = forward ? 1 : -1;
		mStarted = false;
		enabled = true;
	}

	public void Reset()
	{
		mStarted = false;
		mFactor = mDir < 0 ? 1f : 0f;
	}
}
