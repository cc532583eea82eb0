/*
 * One formation cell holding at most one general card. A card that is not already its child is
 * copied in, keeping the source's Response, EventReceiver and FunctionName. Clicks and toggles
 * send FunctionName to EventReceiver, and drops are passed to ParentViewer.
 */
using UnityEngine;
using com.think.data.prefab;

public class MatrixItemViewScript : MonoBehaviour
{
	public GameObject mHightLight;
	public GameObject objLock;

	private bool isLock;
	private GeneralListItemViewScript viewer;

	public MatrixViewScript ParentViewer { get; set; }
	public GameObject EventReceiver { get; set; }
	public string FunctionName { get; set; }
	public byte Cell { get; set; }

	public bool IsLock
	{
		get { return isLock; }
		set
		{
			isLock = value;
			Utils.SetActive(objLock, value);
		}
	}

	public GeneralListItemViewScript GeneralListItemViewer
	{
		get { return viewer; }
		set
		{
			// The old card is destroyed only when this cell owns it as a child, so a card shown
			// elsewhere survives.
			if (viewer != null && value != viewer && viewer.transform.parent == transform)
			{
				Destroy(viewer.gameObject);
			}
			viewer = value;
			if (value != null && value.transform.parent != transform)
			{
				GameObject go = Utils.getInst(gameObject, value.gameObject);
				viewer = go.GetComponent<GeneralListItemViewScript>();
				viewer.Response = value.Response;
				viewer.EventReceiver = value.EventReceiver;
				viewer.FunctionName = value.FunctionName;
				Utils.SetActive(go, true);
			}
		}
	}

	void OnActivateMaxtrix(bool isChecked)
	{
		if (isChecked && EventReceiver != null)
		{
			EventReceiver.SendMessage(FunctionName, this, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnClick()
	{
		if (viewer != null && EventReceiver != null)
		{
			EventReceiver.SendMessage(FunctionName, this);
		}
	}

	public void OnDrop(GameObject go)
	{
		GeneralListItemViewScript item = go.GetComponent<GeneralListItemViewScript>();
		if (item == null || ParentViewer == null || IsLock)
		{
			return;
		}
		// A card whose Cell is at most 8 and is the one shown in that matrix slot came from
		// another cell; anything else is treated as coming from the list.
		if (item.Response.Cell <= 8 && ParentViewer.matrix[item.Response.Cell].GeneralListItemViewer == item)
		{
			ParentViewer.PutGeneralFromMatrixToMatrix(item, this);
		}
		else
		{
			ParentViewer.PutGeneralFromListToMatrix(item, this);
		}
	}
}
