/*
 * Shows one dialog. OpenDialog looks up the prefab path configured for the item's component id and
 * instantiates it under root. It then gives the new AbstractDialogView this viewer's GameObject
 * and the item. When this viewer is destroyed, it tells DialogManager to pop the dialog, using
 * popNotice for Notice dialogs.
 */
using UnityEngine;
using com.think.manager.dialog;
using com.think.data.prefab;

public class DialogManageView : SceneViewer
{
    public Transform root;
    DialogItem _item;
    public void OpenDialog(DialogItem item)
    {
        _item = item;
        PrefabComponentManager.ComponentConfigItem configItem = PrefabComponentManager.instance.GetPrefabComponentConfig(item.ComponentId);


        GameObject child = Utils.getInst(root.gameObject, Resources.Load(configItem.Path));
        AbstractDialogView adv = child.GetComponent<AbstractDialogView>();
        adv.ParentViewer = this.gameObject;
        adv.DialogItem = item;
    }
    public override void OnBack()
    {
        base.OnBack();
    }

    protected override void _OnDestroy()
    {
        base._OnDestroy();
        // _item is only assigned in OpenDialog, so OpenDialog must have run before this viewer is
        // destroyed.
        if (_item.dialogType != DialogType.Notice)
        {
            DialogManager.instance.pop();
        }
        else
        {
            DialogManager.instance.popNotice();
        }
    }
}
