/*
 * Base for highlight effects that subclasses build in create. close records an id and a receiver,
 * then after the given delay OnClose sends closeHightLight to the receiver and destroys the whole
 * object. The size helpers return a BoxCollider's size when one exists, and otherwise the widget
 * bounds of the transform.
 */
using UnityEngine;

public abstract class AbstractHightLight : MonoBehaviour
{
	public float duration = 1f;

	private GameObject receiver;

	public int Id { get; private set; }

	public abstract void create(Transform t, byte type);

	public void close(float duration, int hightLightId, GameObject receiver)
	{
		Id = hightLightId;
		this.receiver = receiver;
		Invoke("OnClose", duration);
	}

	void OnClose()
	{
		if (receiver != null)
		{
			receiver.SendMessage("closeHightLight", this, SendMessageOptions.DontRequireReceiver);
		}
		Destroy(gameObject);
	}

	protected Vector3 getBoundSize(Transform t)
	{
		return NGUIMath.CalculateRelativeWidgetBounds(t).size;
	}

	protected Vector3 getColliderSize(Transform t)
	{
		BoxCollider bc = t.GetComponent<BoxCollider>();
		return bc == null ? getBoundSize(t) : bc.size;
	}
}
