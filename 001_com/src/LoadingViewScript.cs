/*
 * Loading overlay that picks a style-specific loading prefab from a lock-scene item, instantiates
 * it as a child and forwards unlock and tip calls to it. While this overlay exists the scene
 * manager's IsLoading flag is set. On destroy the flag is cleared after the loading entry is
 * removed.
 */
using UnityEngine;

public class LoadingViewScript : SceneViewer {

    private com.think.data.cache.lockscene.LockSceneItem lsi;
    /// <summary>
    /// 0xFF marks that no style has been applied yet.
    /// </summary>
    private byte style = 0XFF;

    public LoadingTypeViewer viewer{get;set;}

    public com.think.data.cache.lockscene.LockSceneItem LockSceneItem{
        get{
            return lsi;
            }
        set{
            lsi = value;
            byte tempStyle = lsi.Style;
            // Setting an item with the same style as the last one only stores it: no new prefab is
            // made, and the existing viewer keeps its earlier Item.
            if(style != 0XFF && style == tempStyle){return;}
            style = tempStyle;

            int componentId = 8101;

            // Styles map to prefab component ids, e.g. 9 gives 8103 and 15 gives 8109; any
            // unlisted style keeps the default 8101.
            switch(lsi.Style)
            {
            case 1:{componentId = 8101;}break;
            case 0:{componentId = 8102;}break;
            case 10:{componentId = 8104;}break;
            case 9:{componentId = 8103;}break;
            case 8:{componentId = 8105;}break;
            case 15:{componentId = 8109;}break;
            }

            com.think.data.prefab.PrefabComponentManager.ComponentConfigItem item = com.think.data.prefab.PrefabComponentManager.instance.GetPrefabComponentConfig(componentId);
            GameObject go = Utils.getInst(gameObject,Resources.Load(item.Path));
            viewer = go.GetComponent<LoadingTypeViewer>();
            viewer.ParentViewer = this;
            viewer.Item = lsi;

            // Styles 8, 9 and 10 unlock the network wait right away.
            switch(lsi.Style)
            {
            case 8:
            case 9:
            case 10:{viewer.UnLockNet();}break;
            }
        }
    }

    protected override void _OnAwake()
    {
        base._OnAwake();
        com.think.manager.ISceneManager.Instance.IsLoading = true;
    }

    protected override void _OnStart ()
    {
        base._OnStart ();
    }

    protected override void _OnDestroy ()
    {
        SceneManager.RemoveLoading();
        base._OnDestroy ();
        com.think.manager.ISceneManager.Instance.IsLoading = false;
    }

    public override void OnBack()
    {base.OnBack();}

    /// <summary>
    /// These forward to viewer, which is only set once LockSceneItem has been assigned.
    /// </summary>
    public void UnLockNet(){viewer.UnLockNet();}
    public void UnLockScene(){viewer.UnLockScene();}
    public string Tip{set{viewer.Tip = value;}}


}
