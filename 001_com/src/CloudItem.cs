/*
 * Animates one cloud through a fixed life cycle. Awake picks random scale, alpha, durations and
 * travel distance, each within its inspector min/max pair, and gives the renderer its own
 * material. The cloud then fades in with TBAlpha, starts a leftward TweenPosition 0.1 s later, and
 * begins fading out so the fade ends with the move. When the fade finishes, Remove unregisters it
 * from WeatherController and destroys it. moveTo is a separate path that moves, fades and removes
 * over one given duration.
 */
using UnityEngine;

public class CloudItem : MonoBehaviour {
	public Transform cacheTran;
	public MeshRenderer mRender;
	public float minScale = 0.05f;
	public float maxScale = 0.12f;
	public float minAlpha = 1f;
	public float maxAlpha = 1f;
	public float minDurationCreate = 0.2f;
	public float maxDurationCreate = 0.3f;
	public float minPositionMoveX = 10;
	public float maxPositionMoveX = 20f;
	public float minDurationMove = 2f;
	public float maxDurationMove = 3f;
	public float minDurationDelete = 0.4f;
	public float maxDurationDelete = 0.6f;

	// MonoBehaviour 数据
	private float mScale;
	private float mAlpha;
	private float mDurationCreate;
	private float mPositionMoveX;
	private float mDurationMove;
	private float mDurationDelete;
	private Material mMat;

	void Awake () {
		mScale = Random.Range(minScale, maxScale);
		cacheTran.localScale = new Vector3(mScale, mScale, 1);
		mAlpha = Random.Range(minAlpha, maxAlpha);
		mDurationCreate = Random.Range(minDurationCreate, maxDurationCreate);
		mPositionMoveX = Random.Range(minPositionMoveX, maxPositionMoveX);
		mDurationMove = Random.Range(minDurationMove, maxDurationMove);
		mDurationDelete = Random.Range(minDurationDelete, maxDurationDelete);


		// Assigns a private material to this renderer so changes to it affect only this cloud.
		mMat = new Material(mRender.material);
		mRender.material = mMat;

        create();
	}

    private void create(){
    	TBAlpha t = gameObject.AddComponent<TBAlpha>();
        t.from = 0;
        t.to = mAlpha;
		t.duration = mDurationCreate;

        Invoke("move", 0.1f);
    }

    private void move() {
        TweenPosition tween = gameObject.AddComponent<TweenPosition>();
        tween.from = transform.localPosition;
        Vector3 to = transform.localPosition;
        to.x -= mPositionMoveX;
 		tween.to = to;
        tween.duration = mDurationMove;
        
        // Schedules the fade-out to end together with the move. Example: move 2.5 s and delete 0.5
        // s start the fade 2.0 s into the move. With the default ranges (2–3 s move, 0.4–0.6 s
        // delete) the delay is always positive.
        Invoke("delete", mDurationMove - mDurationDelete);
    }

    private void delete() {
    	// Removes the fade-in tween immediately, not at frame end, so the TBAlpha added next is
    	// the only one on the object.
    	TBAlpha t1 = gameObject.GetComponent<TBAlpha>();
    	if (t1 != null) {
    		DestroyImmediate(t1);
    	}
    	TBAlpha t = gameObject.AddComponent<TBAlpha>();
        t.from = mAlpha;
        t.to = 0f;
		t.duration = mDurationDelete;
		t.eventReceiver = gameObject;
		// The tween calls Remove by name, so renaming that private method breaks this link.
		t.callWhenFinished = "Remove";
    }

    /// <summary>
    /// Starts a new move and a fade from 1 to 0 over the same duration, then calls Remove when that
    /// time is up.
    /// </summary>
    public void moveTo(Vector3 to, float duration) {
    	TweenPosition tween = gameObject.AddComponent<TweenPosition>();
        tween.from = transform.localPosition;
        tween.to = to;
        tween.duration = duration;

        TBAlpha t = gameObject.AddComponent<TBAlpha>();
        t.from = 1f;
        t.to = 0f;
        t.duration = duration;

        Invoke("Remove", duration);
    }

    private void Remove() {
    	// Unregisters from WeatherController before destroying the GameObject.
    	WeatherController.Instance.Delete(this);
    	Destroy(gameObject);
    }
}
