/*
 * Trumpet banner. It plays its open animation, shows the particles, and waits 2 seconds. After the
 * close animation it tells the parent OnNext.
 */
using UnityEngine;

public class TrumpetView : AbstractDialogView
{
    public UILabel labelDesc;
    public iTweenGroup openAnimation;

    public iTweenGroup closeAnimation;

    public GameObject parentParticle;
    /// <summary>
    /// Start and Init each call StartOpen.
    /// </summary>
    void Start()
    {
        StartOpen();
    }
    protected override void Init()
    {
        labelDesc.text = dialogItem.content;
        StartOpen();
    }
    void StartOpen()
    {
        openAnimation.Receiver = gameObject;
        openAnimation.functionName = "EndOpen";
        openAnimation.OnStart();
    }
    void EndOpen()
    {
        Utils.SetActive(parentParticle, true);
        // The banner stays open for 2 seconds before closing.
        Invoke("StartClose",2);
    }
    void StartClose()
    {
        closeAnimation.Receiver = gameObject;
        closeAnimation.functionName = "EndClose";
        closeAnimation.OnStart();
    }

    void EndClose()
    {
        ParentViewer.SendMessage("OnNext", this, SendMessageOptions.DontRequireReceiver);
    }
}
