/*
 * Scrolling notice banner, played as a chain of NGUI tweens linked by callWhenFinished. The
 * background first widens to 1280 and then thickens. The text slides in from the right, waits 4 s
 * at the centre, and slides out left. The band then thins and collapses, and OnClose asks the
 * parent for the next notice.
 */
using UnityEngine;

public class NoticeView : AbstractDialogView
{
    public UILabel labelDesc;
    public UISprite spriteIcon;
    public UISlicedSprite spriteBackground;
    protected override void Init()
    {
        labelDesc.text = dialogItem.content;
        if (spriteIcon != null)
        {
            spriteIcon.spriteName = dialogItem.icon;
            spriteIcon.MakePixelPerfect();
        }
        Play();
    }
    Vector3 from;
    Vector3 center;
    Vector3 to;
    void Play()
    {
        Utils.SetActive(labelDesc.gameObject, false);
        // 1.首先是背景由宽为零 高为2的 变为宽为1280 高为2
        scaleV();
    }
    void scaleV()
    {
        TweenScale tc = spriteBackground.gameObject.AddComponent<TweenScale>();
        // The x scale starts at 0.01 rather than 0.
        tc.from = new Vector3(0.01f, 2, 1);
        tc.to = new Vector3(1280, 2, 1);
        tc.duration = 1f;
        tc.eventReceiver = gameObject;
        tc.callWhenFinished = "scaleH";
    }
    /// <summary>
    /// Before each new tween on the background, the previous one is removed, so GetComponent always
    /// finds the tween just added.
    /// </summary>
    void scaleH()
    {
        TweenScale tc = spriteBackground.gameObject.GetComponent<TweenScale>();
        DestroyImmediate(tc);

        tc = spriteBackground.gameObject.AddComponent<TweenScale>();
        tc.from = new Vector3(1280, 4, 1);
        tc.to = new Vector3(1280, 48, 1);
        tc.duration = 0.2f;
        tc.eventReceiver = gameObject;
        tc.callWhenFinished = "moveToCenter";
    }
    void moveToCenter()
    {
        TweenScale tc = spriteBackground.gameObject.GetComponent<TweenScale>();
        DestroyImmediate(tc);

        Utils.SetActive(labelDesc.gameObject, true);
        Transform parentTransform = labelDesc.transform.parent;
        BoxCollider bc = NGUITools.AddWidgetCollider(parentTransform.gameObject);
        float width = bc.size.x;
        Vector3 v = parentTransform.localPosition;
        // from starts the text half its measured width past x = 640 on the right, and to ends it
        // the same distance past -640 on the left, so it enters and leaves fully outside the 1280
        // band.
        from = new Vector3(640 + width / 2, v.y, v.z);
        to = new Vector3(-640 - width / 2, v.y, v.z);
        center = new Vector3(0, v.y, v.z);
        //labelDesc move Center
        TweenPosition tp = parentTransform.gameObject.AddComponent<TweenPosition>();
        tp.from = from;
        tp.to = center;
        tp.duration = 0.5f;
        tp.eventReceiver = gameObject;
        tp.callWhenFinished = "holdCenter";
    }

    void holdCenter()
    {
        TweenPosition tp = spriteBackground.gameObject.GetComponent<TweenPosition>();
        DestroyImmediate(tp);
        // The text stays centred for 4 seconds.
        Invoke("moveToLeft", 4);
    }
    void moveToLeft()
    {
        TweenPosition tp = labelDesc.transform.parent.gameObject.AddComponent<TweenPosition>();
        tp.from = center;
        tp.to = to;
        tp.duration = 0.2f;
        tp.eventReceiver = gameObject;
        // The close runs scaleH2 to thin the band, then scaleV2 to collapse it, then OnClose.
        tp.callWhenFinished = "scaleH2";
    }

    void scaleV2()
    {
        TweenScale tc = spriteBackground.gameObject.GetComponent<TweenScale>();
        if (tc)
        {
            DestroyImmediate(tc);
        }
        tc = spriteBackground.gameObject.AddComponent<TweenScale>();
        tc.to = new Vector3(0.01f, 2, 1);
        tc.from = new Vector3(1280, 2, 1);
        tc.duration = 0.4f;
        tc.eventReceiver = gameObject;
        tc.callWhenFinished = "OnClose";
    }
    void scaleH2()
    {
        TweenScale tc = spriteBackground.gameObject.GetComponent<TweenScale>();
        if (tc)
        {
            DestroyImmediate(tc);
        }
        tc = spriteBackground.gameObject.AddComponent<TweenScale>();
        tc.to = new Vector3(1280, 4, 1);
        tc.from = new Vector3(1280, 48, 1);
        tc.duration = 0.2f;
        tc.eventReceiver = gameObject;
        tc.callWhenFinished = "scaleV2";
    }
    protected override void OnClose()
    {
        // NoticeSceneView.OnNext destroys this view and pops the next notice.
        ParentViewer.SendMessage("OnNext", this, SendMessageOptions.DontRequireReceiver);
    }
}
