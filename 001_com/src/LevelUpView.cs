/*
 * Level-up popup. Init sets the camera depth and the level text, starts the effect after 0.5 s,
 * and closes after 2 s. Closing tells the parent through OnEndLevelUp and then destroys the popup.
 */
using UnityEngine;
public class LevelUpView : AbstractDialogView
{
    public UILabel labelLevel;
    public GameObject effectRoot;

    public Camera mCamera;
    protected override void Init()
    {
        if (mCamera != null)
        {
            mCamera.depth = 330;
        }
        if (labelLevel != null)
        {
            labelLevel.text = dialogItem.content;
        }
        if (effectRoot != null)
        {
            Invoke("activeEffect", 0.5f);
        }

        // The close runs even when effectRoot is missing.
        Invoke("OnClose", 2f);
    }
    void activeEffect()
    {
        Utils.SetActive(effectRoot, true);
    }
    protected override void OnClose()
    {
        // NoticeSceneView's OnEndLevelUp removes this view from its list and pops the next notice.
        ParentViewer.SendMessage("OnEndLevelUp", this, SendMessageOptions.DontRequireReceiver);
        Utils.SetActive(gameObject, false);
        Destroy(gameObject);
    }
}
