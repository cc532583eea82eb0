/*
 * Places four NGUI sprite strips around a target position to cover the scene outside a rectangle.
 * Index 0 of vData/sData holds the target's position and size. Entries 1 and 2 are full-width
 * strips above and below it; 3 and 4 are strips to its left and right at the target's height.
 * IsHadMask toggles a separate mask object.
 */
using UnityEngine;

public class IconMask : MonoBehaviour {
	public UISprite[] sprites;
	private Vector3[] vData = new Vector3[5];
	private Vector3[] sData = new Vector3[5];
	public GameObject mMask;

	public float sceneW = 1280;
	public float sceneH = 800;
	// Use this for initialization
	void Awake () {
	}
	
	public Transform TargetTrans
	{
		set
		{
			vData[0] = value.localPosition;
			sData[1].x = sData[2].x = sceneW;
			vData[1].y = vData[0].y + sData[0].y / 2;

			sData[1].y = sceneH / 2 - vData[1].y;
			// Strip sizes are the distance from a target edge to the scene border. For a top edge
			// at y = 100, 400 − 100 = 300. Each size is floored at 0.01 so a strip's scale never
			// reaches zero.
			sData[1].y = Mathf.Max(sData[1].y, .01f);
			sprites[1].transform.localPosition = vData[1];
			sprites[1].transform.localScale = sData[1];

			vData[2].y = vData[0].y - sData[0].y / 2;
			sData[2].y = sceneH / 2 + vData[2].y;
			sData[2].y = Mathf.Max(sData[2].y, .01f);
			sprites[2].transform.localPosition = vData[2];
			sprites[2].transform.localScale = sData[2];

			sData[3].y = sData[4].y = sData[0].y;
			vData[3].y = vData[4].y = vData[0].y;
			vData[3].x = vData[0].x - sData[0].x / 2;
			sData[3].x = sceneW / 2 + vData[3].x;
			sData[3].x = Mathf.Max(sData[3].x, .01f);
			sprites[3].transform.localPosition = vData[3];
			sprites[3].transform.localScale = sData[3];

			vData[4].x = vData[0].x + sData[0].x / 2;
			sData[4].x = sceneW / 2 - vData[4].x;
			sData[4].x = Mathf.Max(sData[4].x, .01f);
			sprites[4].transform.localPosition = vData[4];
			sprites[4].transform.localScale = sData[4];
		}
	}
	
	// Use this for initialization
	void Start () {
		
	}

	public bool IsHadMask {
		set {
			mMask.SetActive(value);
		}
	}
}
