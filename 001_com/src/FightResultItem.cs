/*
 * Builds the fight result panel once from a PlayerFightResponse. A win adds the victory prefab for
 * the fight type, a loss adds the failure prefab, and the shared request button moves under the
 * matching holder. Loss counts start at 0 and are set 0.8 s later. _OnBack opens a question or
 * plunder follow-up for a won fight, or returns through the owning FightResultOperationScript;
 * OnPlayBack replays the fight in the fight viewer.
 */
using System;
using com.think.messages;
using com.think.data.prefab;
using UnityEngine;

public class FightResultItem : MonoBehaviour {
	
	public LabelStopwatch labelLostAttacker;
	
	public LabelStopwatch labelLostDefender;
	
	public FunctionNotify notifyButtonGameBack;
	
	public Transform[] tFightRequestButton;
	
	public GameObject objButton;
	
	private PlayerFightResponse response ;
	
	public FightResultOperationScript MPatrnt{ get;set;}
	///是否已经被实例化.
	/// 胜利 和失败 只能实例化一次.
	private bool inst = false;
	
	/**
	 * 获取战斗服务器传过来的数据 ,进行显示.
	 */
	public PlayerFightResponse Response
	{
		get
		{
			return response ;
		}
		
		set 
		{
			// Only the first assignment is kept and later ones are ignored, so the win or loss
			// panel is never created twice.
			if(!inst)
			{
			    inst = true ;
				response = value;
			    Init();
			}
		}
	}
	
	public void Init(){
		if(response.IsSucc)
		{//胜利
			
			UnityEngine.Object mFightEvent = PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_INFO_WIN + response.Fight_type);
			/** 添加 胜利界面 **/
			FightVictoryInfoScript victoryInfoScript = null ;
			
			victoryInfoScript = Utils.getInst(gameObject , mFightEvent).GetComponent<FightVictoryInfoScript>();
			
			//传递 战斗返回值 来 显示战斗信息.
			victoryInfoScript.MParnt = this ;
			
			victoryInfoScript.Response = response;
			
			Utils.SetActive(victoryInfoScript.gameObject , true);
			
			// tFightRequestButton[0] is the button; on a win it goes under [1], and on a loss
			// under [2].
			if(tFightRequestButton[0] != null)
			{
				tFightRequestButton[0].parent = tFightRequestButton[1];
			}
			
			notifyButtonGameBack .SetState(3);
			
		}else//失败
		{
			UnityEngine.Object mFightEvent = PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_INFO_LOST);
			/** 添加 失败界面 **/
			FightFailureInfoScript failureInfoScript = Utils.getInst(gameObject , mFightEvent).GetComponent<FightFailureInfoScript>();
			
			failureInfoScript.Response = response;
			
			//直接操作按钮.
			failureInfoScript.MPatrnt = MPatrnt;
			
			Utils.SetActive(failureInfoScript.gameObject , true);
			
			if(tFightRequestButton[0] != null)
			{
			    tFightRequestButton[0].parent = tFightRequestButton[2];
			}
			
			// A loss shows the action buttons at once, while on a win the victory panel calls
			// ActviteButton after its stars.
			ActviteButton();
		}
		
		if(tFightRequestButton[0] != null)
		{
		    tFightRequestButton[0].localPosition = Vector3.zero;
		    Utils.SetActive(tFightRequestButton[0].gameObject , true);
		}
		
		labelLostAttacker.NumberTextByData = 0;
		labelLostDefender.NumberTextByData = 0;
		
		// The labels start at zero, and setNumber moves them to the loss values 0.8 s later.
		Invoke("setNumber" , 0.8f);
	}
	
	/// <summary>
	/// 激活. 操作按钮 ..... 为了 显示星星 来试的缓冲 .
	/// </summary>
	public void ActviteButton(){
		Utils.SetActive(objButton , true);
	}
	
	private void setNumber(){
		labelLostAttacker .NumberTextByData = response.AttackerLoss;
		labelLostDefender .NumberTextByData = response.TargetLoss;
	}

	private void OnPlayBack(){
       SceneViewer viewer = SceneManager.Instance.getSceneViewer(50106);
		if(viewer != null)
		{
			// Viewers are matched by exact type, and any other viewer type does nothing.
			if(viewer.GetType() == typeof(FightQueueScript))
			{
				FightQueueScript fightQue = viewer as FightQueueScript;
				SceneManager.Instance.RemoveScene(MPatrnt.SceneId);
				fightQue.PlayBack();
			}else if (viewer.GetType() == typeof(FightView))
			{
				FightView fightView = viewer as FightView ;
				SceneManager.Instance.RemoveScene(MPatrnt.SceneId);
				fightView.fightScene.PlayBack();
				//战斗中点击跳过战斗后, 重播需要把加速设置为1.
				fightView.SetBtnSpeed(true);
				fightView.ResetSpeed();
				
			}
		}
	}
	
	public void _OnBack() {
		
		if(response.IsSucc)
		{
			// The question and plunder follow-ups hide this panel and return early without calling
			// MPatrnt.OnBack. A loss, or a win with neither follow-up, goes straight back.
			if(response.QuestionResponse != null)
			{//知识战的返回
				Utils.SetActive(gameObject , false);
				
				GameObject objQuestion = Utils.getInst(MPatrnt.tranParnt.gameObject , PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_QUESTION));
				
				QuestionView questionViewScript = objQuestion.GetComponent<QuestionView>();

				questionViewScript .Response = response.QuestionResponse;
				return ;
				
			}else if(response.PlunderGarrison != null){//掠夺的返回
				Utils.SetActive(gameObject , false);
				
				GameObject objPlunderResult = Utils.getInst(MPatrnt.tranParnt.gameObject , PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_PLUNDER));
				
			    FightPlunder fightPlunderScript = objPlunderResult.GetComponent<FightPlunder>();
				fightPlunderScript .Response = response .PlunderGarrison ;
				return ;
			}
		}
		
		MPatrnt.OnBack();	
	}
	
	/// <summary>
	/// Raises the fight fail event.
	/// </summary>
	/// <param name='index'>
	/// Index.
	/// </param>
	private void OnFightFail(int index) {
		// While the result is locked, these buttons do nothing.
		if(GameCache.IsLockFightResult){
			return;
		}
		CameraMaskControl.ResetFocus();
		
		MPatrnt.OnBack();
	
		// Keys 1, 2, 4 and 5 each open another scene after going back, and any other key only goes
		// back.
		switch ( index ){
		  case 1 :
			  SceneManager.Instance.loadScene(60005);
			
			break;
		  case 2:
			  SceneManager.Instance.loadScene(60040);
			  break;
		  case 4:
				  SceneManager.Instance.loadScene(60015);
		      break;
		  case 5:
				  SceneManager.Instance.loadScene(60007);
		      break;
		}//switch
	}//OnFightFail
	
}
