/*
 * Shows one guide dialog step. The parent scene fills in the response, and InitGuide writes the
 * message and icon. It then either slides the top and bottom panels in or, when the previous step
 * was also a dialog, places them at once. The bottom slide's finish callback shows the information
 * panel and enables the next button, so neither can be used until the slide ends. A texture icon
 * gets its own material, and OnDestroy releases it.
 */
using UnityEngine;
using com.think.data.cache.player;
using com.think.messages;

public class GuideDialogView : GuideComponentView
{
	public UILabel label;
	public UISprite sprite;
	public UITexture texture;
	public Transform bottomTransform;
	public Transform topTransform;
	public Transform infomationTransform;
	public UIButtonEventScript buttonNext;
	
	/// <summary>
	/// The bottom panel slides from y -600 to -300 and the top panel from 652 to 352, both over
	/// PositionDuration seconds.
	/// </summary>
	private Vector3 BottomPositionForm = new Vector3 (0f, -600, 0);
	private Vector3 BottomPositionTo = new Vector3 (0, -300, 0);
	
	private Vector3 TopPositionFrom = new Vector3 (0, 652, 0);
	private Vector3 TopPositionTo = new Vector3 (0, 352, 0);
	
	private float PositionDuration = 0.4f;

	public bool IsSameLast { get; set; }

	private Material mMaterial;

	public string Message {
		set {
			label.text = value;		
		}
	}
	
	public int IconId {
		set {
			setIconId (value);
		}
	}

	void setIconId (int iconId)
	{
		// Ids 11000 to 19999 use the sprite and ids from 20000 use the texture. Lower ids, or a
		// missing target widget, leave both widgets untouched.
		if (sprite != null && iconId >= 11000 && iconId < 20000) {
			if(texture != null){
				texture.gameObject.SetActive(false);
			}
			sprite.gameObject.SetActive(true);
			Utils.ChangeGeneralSpriteIcon(sprite, "" +iconId);
		} else if(texture != null && iconId >= 20000){
			texture.gameObject.SetActive(true);
			if(sprite != null){
				sprite.gameObject.SetActive(false);
			}
			// The id minus 20000 is tried first, so 20005 loads guide/5 and falls back to
			// guide/20005 only if that is missing.
			Texture t = Resources.Load("guide/"+(iconId-20000)) as Texture;
			if(t == null)
				t = Resources.Load("guide/"+iconId) as Texture;
			// Copying the template material lets this dialog set its own mainTexture without
			// changing the shared asset.
			mMaterial = new Material (Resources.Load ("guide/Materials/20000") as Material);
			texture.material = mMaterial;
			mMaterial.mainTexture = t;
		}
	}
	
	protected override void InitGuide ()
	{	
		this.Message = response.Message;
		this.IconId = response.Icon;
		
		// Hides the parent scene's button while the dialog is up. The parent must be a
		// GuideSceneViewScript or the cast throws.
		Utils.SetActive (((GuideSceneViewScript)ParentViewer).btn.gameObject, false);
		BoxCollider collider = gameObject.GetComponentInChildren<BoxCollider>();
		if(collider)
			collider.enabled = true;
		if (IsSameLast) {
			bottomTransform.localPosition = BottomPositionTo;
			topTransform.localPosition = TopPositionTo;
			OnShowInfomation();
		} else {
			TweenPosition tp = bottomTransform.gameObject.AddComponent<TweenPosition> ();
			tp.from = BottomPositionForm;
			tp.to = BottomPositionTo;
			tp.duration = PositionDuration;
			// Only the bottom tween reports back, calling OnShowInfomation when it ends. The top
			// tween runs alongside it with no callback.
			tp.eventReceiver = gameObject;
			tp.callWhenFinished = "OnShowInfomation";
		
			TweenPosition tp2 = topTransform.gameObject.AddComponent<TweenPosition> ();
			tp2.from = TopPositionFrom;
			tp2.to = TopPositionTo;
			tp2.duration = PositionDuration;
		}
		
	}

	void OnShowInfomation ()
	{
		Utils.SetActive (infomationTransform.gameObject, true);
		buttonNext.enabled = true;
	}

	void OnDestroy ()
	{
		if (mMaterial != null) {
			Destroy (mMaterial);
		}
	}

}
