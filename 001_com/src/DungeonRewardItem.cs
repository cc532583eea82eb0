/*
 * Shows a reward entry's text and optional icon, and keeps an optional scene highlight alive until
 * the entry is destroyed.
 */
using UnityEngine;

public class DungeonRewardItem : MonoBehaviour {

    public FunctionNotify notif;
    public UILabel labelText;
    public UISprite spriteIcon;
	private int lightId;

	public void SetItemInfo(string iconName, string text, int hightId_) {
		labelText.text = text;
		if(iconName != null)
		{
			Utils.SetActive(spriteIcon.gameObject, true);
			spriteIcon.spriteName = iconName;
            spriteIcon.MakePixelPerfect();
		}
		if(hightId_ != -1)
        {
            SceneManager.Instance.createHighLight(hightId_, this.gameObject.transform);
		}
		// Stored even when -1, so OnDestroy can tell there is no highlight to close.
		lightId = hightId_;
	}


    void OnDestroy()
    {
		if(lightId != -1)
		{
			SceneManager.Instance.closeHightLight(lightId);
		}
    }
}
