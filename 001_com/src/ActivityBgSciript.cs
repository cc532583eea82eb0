using UnityEngine;

/// <summary>
/// 奇闻活动界面/签份界面
/// </summary>
public class ActivityBgSciript : ComponentViewer {
	/// <summary>
	/// 标题
	/// </summary>
	public UILabel labelTitle;
	/// <summary>
	/// 返回
	/// </summary>
	public UIButtonEventScript btnBack;
	/// <summary>
	/// 帮助
	/// </summary>
	public UIButtonEventScript btnHelp;
    public GameObject mObjArrow;

	void Start() {
        //隐藏奇闻攻略按钮
        if (sceneId == 61030) {
            mObjArrow.SetActive(false);
        }
    }

	/// <summary>
	/// Title的Set方法；
	/// </summary>
	/// <value>The title.</value>
	public string Title{
		set{
			// The setter does nothing when no label is assigned, so the title can be set before or
			// without one.
			if (labelTitle != null) {
				labelTitle.text=value;
			}		
		}
	}
	/// <summary>
	/// 返回
	/// </summary>
	private void OnBack(){
		// With no parent viewer, pressing back or help does nothing.
		if (ParentViewer != null) {
		//所有ActivityBgSciript均反射向其父组件；
			ParentViewer.OnBack();
		}
	}
	/// <summary>
	/// 帮助
	/// </summary>
	private void OnHelp(){
		if (ParentViewer != null) {
		//所有ActivityBgSciript均反射向其父组件；
			ParentViewer.OnHelp();
		}
	}
	
}
