using UnityEngine;

using com.think.messages;

/// <summary>
/// 奇闻活动Item
/// </summary>
public class WonderfulActivityItemScript : MonoBehaviour {
	

	/// <summary>
	/// 回应
	/// </summary>
	private com.think.messages.QuestResponse response;
	/// <summary>
	/// Response属性
	/// </summary>
	/// <value>The response.</value>
	public com.think.messages.QuestResponse Response{
		get{return response;}
		set{
			response=value;
			Init();
		}
	}
	/// <summary>
	/// 窗体
	/// </summary>
	public WonderfulActivityViewScript mView;
	/// <summary>
	///选择框 
	/// </summary>
	UICheckbox checkBox;

	void Awake(){
		// The checkbox is cached here, so Response and IsFirst work only after Awake.
		checkBox = GetComponent<UICheckbox>();
	}
	
	/// <summary>
	/// 初始化
	/// </summary>
	private void Init(){
		// Using the parent as the radio root makes all items in the same grid a single radio
		// group.
		checkBox.radioButtonRoot = transform.parent;
		
		labelActivityName.text = response.QuestName;
	}
	/// <summary>
	/// 活动名
	/// </summary>
	public UILabel labelActivityName;
	/// <summary>
	/// 是否是第一个栏位
	/// </summary>
	/// <value>The is first.</value>
	public bool IsFirst{
		set{
			checkBox.isChecked = value;
		}
	}
	
	//==因为使用UICheckbox必须使用事件方法OnSelectActive=
	void OnSelectActive(){
		// mView must be set before the checkbox fires.
		mView.OnSelectActive(this);
	}

}
