/*
 * One selectable reward row in the exit dialog. The Response setter fills the name, amount, icon
 * and checkbox state from a reward. Checkbox activation is forwarded to the owning ExitViewScript,
 * which decides whether the choice stands and calls SetSelectionState back.
 */
using System;
using UnityEngine;
using com.think.messages;

public class ExitAwardItem : MonoBehaviour
{
	public UILabel labelName;
	public UILabel labelNum;
	public UISprite spriteIcon;
	
	public UICheckbox checkbox;
	public TweenAlpha tweenSelection;
	public TweenScale tweenSelectionS;
	
	public ExitViewScript MParnt;
	
	private MorrowAwardResponse response;
	
	void Awake()
	{
		if( checkbox == null )
		{
			checkbox = GetComponent<UICheckbox>();
		}
	}
	
	public MorrowAwardResponse Response
	{
		get
		{
			return this.response;
		}
		set
		{
			this.response = value;
			
			// The icon is shown for any typed resource, or for a custom one that has a nonzero
			// icon.
			Utils.SetActive(spriteIcon.gameObject, response.Resource.Type != 0 || (response.Resource.Type == 0 && response.Resource.Icon != 0) );
			
			if( response.Resource.Type == 0 ) //自定义,道具
			{
				labelName.text = response.Resource.Resource;
				spriteIcon.spriteName = Convert.ToString(response.Resource.Icon);
			}
			else
			{
				// Typed resources start at 1, so type 2 reads index 1 of both Param arrays; the
				// last character of the name is dropped.
				labelName.text = Param.SOURCE_NAME[response.Resource.Type - 1].Substring(0, Param.SOURCE_NAME[response.Resource.Type - 1].Length - 1 );
				spriteIcon.spriteName = Param.SOURCE_ICON[response.Resource.Type - 1];
			}
			
			labelNum.text = "+" + response.Resource.Num;
			checkbox.isChecked = response.IsChecked;
			
		}
	}
	
	public void SetSelectionState(bool isActivate)
	{
		//如果是激活,则正向播放Tween,如果不是激活,则反向播放Tween
		tweenSelection.Play(isActivate);
		tweenSelectionS.Play(isActivate);
	}
	
	void OnActivate(bool isActivate)
	{
        MParnt.SelectionAward(this,isActivate);
	}
}
