/*
 * Shows a question panel. Assigning Response writes the question and its icon, adds up to three
 * answer items from the prefab to the table, marks the last one shown as IsLast and repositions
 * the table.
 */
using com.think.messages;
using UnityEngine;

public class QuestionView : MonoBehaviour {
	
	public UILabel labelQuestionDesc;
	public UISprite spriteGeneralIcon;
	
	public UITable table;
	
	public GameObject prefabAnswer;
	
	private QuestionResponse response;
	
	public FightResultOperationScript ParentViewer { get; set;}
	
	public QuestionResponse Response
	{
		set 
		{
			response = value ;
			Init();
		}
	}
	
	private void Init()
	{
		labelQuestionDesc.text = response.Question ;
		Utils.ChangeGeneralSpriteIcon(spriteGeneralIcon , "" + response.Question_icon );
		
		if(response.AnswerList.Count > 0){
			for (int i = 0 , length = response.AnswerList.Count; i < length && i < 3; i++ ) {
				GameObject answerObj = Utils.getInst(table.gameObject , prefabAnswer);
				AnswerItem answerItem = answerObj.GetComponent<AnswerItem>();
				answerItem.ParentViewer = ParentViewer ;
				answerItem .QuestionId = response.Question_id ;
				
				// IsLast goes on the final answer or on the third one, so with five answers only
				// three are shown and the third is last.
				answerItem .IsLast = (i == length -1 || i == 2);
				answerItem .Response = response.AnswerList[i];
			}
			
			//填充完成数据之后, 格式化数据
			table .Reposition();
			
		}
		
	}
	
}
