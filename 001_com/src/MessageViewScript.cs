/*
 * Message popup that shows text and an optional icon, and closes itself with addMoveUpAlpha on
 * back or after a delay.
 */
using UnityEngine;
using com.think.manager.dialog;

public class MessageViewScript : AbstractDialogView
{
    public UILabel labelDesc;
    public UISprite spriteIcon;
    protected override void Init()
    {
        labelDesc.text = dialogItem.content;
        if (spriteIcon != null)
        {
            spriteIcon.spriteName = dialogItem.icon;
            spriteIcon.MakePixelPerfect();
        }
        // Auto-close applies only to Message dialogs marked isAutoClose, one second after Init.
        if (dialogItem.isAutoClose && dialogItem.dialogType == DialogType.Message)
        {
            Invoke("addMoveUpAlpha", 1f);
        }
    }
    void OnBack()
    {
        addMoveUpAlpha();
    }
}
