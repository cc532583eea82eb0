/*
 * Floats an hp number 40 units up over duration seconds, red for enemies and green otherwise, then
 * destroys its own object. startHpAnim adds a TweenPosition whose finish callback is EndHpAnim,
 * and EndHpAnim first sends functionName to receiver when one was given.
 */
using System;
using UnityEngine;

public class Pve3Hp : MonoBehaviour
{
	public UILabel labelHp;
	public float duration = 1f;

	private GameObject receiver;
	private string functionName;

	public void startHpAnim(int hp, bool isEnemy, GameObject receiver, string functionName)
	{
		this.receiver = receiver;
		this.functionName = functionName;
		labelHp.text = Convert.ToString(hp);
		labelHp.color = isEnemy ? Color.red : Color.green;
		Vector3 v = transform.localPosition;
		TweenPosition tp = gameObject.AddComponent<TweenPosition>();
		tp.from = v;
		v.y += 40;
		tp.to = v;
		tp.duration = duration;
		tp.eventReceiver = gameObject;
		tp.callWhenFinished = "EndHpAnim";
	}

	void EndHpAnim()
	{
		if (receiver != null)
		{
			receiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
		}
		Destroy(gameObject);
	}
}
