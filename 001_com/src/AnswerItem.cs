/*
 * Shows one answer option row: the Response setter fills its text and icon, and a click sends the
 * chosen answer id for QuestionId, then calls OnBack on the viewer that SceneManager returns for
 * 60013.
 */
using System;
using UnityEngine;
using com.think.messages;

public class AnswerItem : MonoBehaviour
{
	public UILabel labelDesc;
	public UILabel labelAward;
	public UISprite spriteIcon;
	public UISprite spriteSplit;
	
	private bool isLast;
	
	public bool IsLast
	{
		set
		{
			isLast = value;
		}
	}
	
	public int QuestionId {
		get;
		set;
	}
	
	public FightResultOperationScript ParentViewer
	{
		get;
		set;
	}
	
	void Awake()
	{
		Utils.SetActive(gameObject, true);
	}
	
	private Answer response;
	
	public Answer Response
	{
		set
		{
			this.response = value;
			labelDesc.text = response.Answer_content;
			Utils.SetActive(labelAward.gameObject, false);
			spriteIcon.spriteName = Convert.ToString(response.Answer_icon);
			// IsLast must be set before Response, because the split sprite is only turned on
			// inside this setter.
			if( isLast )
			{
				Utils.SetActive(spriteSplit.gameObject, true);
			}
		}
	}
	
	void OnSelection()
	{
		RequestFactory.sendQuestionRequest(1, QuestionId, response.Answer_id);
		SceneManager.Instance.getSceneViewer(60013).OnBack();
	}
}
