/*
 * Hosts notice-style dialogs. Awake fits the orthographic camera to the screen's aspect ratio.
 * OpenDialog instantiates the configured prefab, tracks it in aDLists, and pushes earlier
 * TrumpetCountry views upward. Child views report back through OnNext or OnEndLevelUp; these
 * remove and destroy the child, clear IsPlay and ask DialogManager for the next notice.
 */
using UnityEngine;
using com.think.manager.dialog;
using com.think.data.prefab;
using System.Collections.Generic;
public class NoticeSceneView : MonoBehaviour
{
    bool mIsPlay;
    DialogType mDialogType;
    public bool IsPlay { get { return mIsPlay; } }
    public DialogType DialogType { get { return mDialogType; } }
    public Transform root;
    public Transform root2;

    GameObject child;
    bool mIsAiTip = false;
    public bool IsAiTip
    {
        get { return mIsAiTip; }
        set { mIsAiTip = value; }
    }

    public Camera mCamera;
    /// <summary>
    /// The size is the smaller of 1.6*h/w and 0.625*w/h, so it is 1 at a 16:10 screen. At 1920x1080
    /// the two are 0.9 and 1.11, giving 0.9.
    /// </summary>
    void Awake()
    {
        int w = Screen.width;
        int h = Screen.height;

        float w1 = (float)w / h;
        float w2 = 1.6f;

        float h1 = (float)h / w;
        float h2 = 0.625f;

        float w_00 = w2 / w1;
        float h_00 = h2 / h1;

        float endValue = w_00 > h_00 ? h_00 : w_00;

        if (mCamera)
        {
            mCamera.orthographicSize = endValue;
        }
    }

    public void OpenDialog(DialogItem item)
    {
        mIsPlay = true;
        mDialogType = item.dialogType;
        PrefabComponentManager.ComponentConfigItem configItem = PrefabComponentManager.instance.GetPrefabComponentConfig(item.ComponentId);
        // With no config entry, nothing is created, but IsPlay and DialogType stay set.
        if (configItem == null) { return; }

        // Notice dialogs go under root2 and all other types under root.
        child = Utils.getInst(item.dialogType == DialogType.Notice ? root2.gameObject : root.gameObject, Resources.Load(configItem.Path));
        AbstractDialogView adv = child.GetComponent<AbstractDialogView>();
        adv.ParentViewer = this.gameObject;
        adv.DialogItem = item;
        adv.DialogType = mDialogType;
        if (aDLists == null)
        {
            aDLists = new List<AbstractDialogView>();
        }
        else
        {
            // Each older TrumpetCountry view slides 45 units up over 0.3 s, making room for the
            // new one.
            for (int i = 0, imax = aDLists.Count; i < imax; i++)
            {
                if (aDLists[i].DialogType == DialogType.TrumpetCountry)
                {
                    Vector3 v = aDLists[i].gameObject.transform.localPosition;
                    TweenPosition tp = aDLists[i].gameObject.AddComponent<TweenPosition>();
                    tp.transform.localPosition = v;
                    tp.from = v;
                    v.y += 45;
                    tp.to = v;
                    tp.duration = 0.3f;
                }
            }
        }
        aDLists.Add(adv);
    }

    public bool IsFindDialogItemByType(DialogType type)
    {
        if (aDLists != null)
        {
            foreach (AbstractDialogView adv in aDLists)
            {
                // Matches on the type stored in each view's DialogItem.
                if (adv.DialogItem.dialogType == type )
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Unlike OnEndLevelUp, this also resets DialogType to NULL.
    /// </summary>
    public void OnNext(AbstractDialogView adv)
    {
        mIsPlay = false;
        mDialogType = DialogType.NULL;
        aDLists.Remove(adv);
        Utils.SetActive(adv.gameObject, false);
        Destroy(adv.gameObject);
        DialogManager.instance.popNotice();
    }

    void OnEndLevelUp(AbstractDialogView adv)
    {
        aDLists.Remove(adv);
        Utils.SetActive(adv.gameObject, false);
        Destroy(adv.gameObject);
        mIsPlay = false;
        DialogManager.instance.popNotice();
    }
    List<AbstractDialogView> aDLists;
}
