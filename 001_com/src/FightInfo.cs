/*
 * Fills the fight header from a PlayerFightResponse and holds the in-fight toggles. Assigning
 * Response runs Init, which writes the names, fight id and both capacities, starts the leader
 * intro when a leader id is set, and schedules the see-result button. KillAllDefenders later shows
 * the kill animation. The speed and hide-soldier handlers change state on the parent FightView,
 * then refresh their labels.
 */
using System;
using com.think.messages;
using UnityEngine;

/// <summary>
/// 战斗标题栏上面的信息.
/// </summary>
public class FightInfo : MonoBehaviour {
	
	public FightView MParnt ;
	
	//统帅死亡动画, 从无到有的.
	public iTweenGroup killBossAnim;
	
	//统帅死亡动画, 快速清空动画.
	public iTweenGroup killBossStartAnim ;
	
	/// <summary>
	/// 攻击目标
	/// </summary>
	public UILabel attLable; 
    
	/// <summary>
	/// 防守目标
	/// </summary>
	public UILabel targetLabel;
	
	//战斗编号
	public UILabel fightIdLabel ;
	
	//我方战力
	public UILabel labelFightCapacity_Me;
	
	//敌方战力
	public UILabel labelFightCapacity_Enemy;
	
	/// <summary>
	/// 查看战斗结果的
	/// </summary>
	public iTweenGroup itgSeeResult ;
	
	public UIButtonEventScript btnSeeResult;
	
	public UILabel labelSkipSkill;
	/// <summary>
	/// 标签显示加速次数
	/// </summary>
	public UILabel labelSpeedRate;
	
	private PlayerFightResponse response;
	
	public ActiveTweenGroup activateTween;
	public ActiveTweenGroup activateRevert;
	
	public bool skipSkill = false;
	
	public GameObject demoButton;

	/// <summary>
	/// 显示或隐藏我方小兵标签
	/// </summary>
	public UILabel labelHideSoliderUI;
	public UISprite spriteHideSoliderUI;

	private bool mHideSoliderUI;
	
	public PlayerFightResponse Response{
		get{
			return response;	
		}
		
		set{
			response = value;
			// Init runs on every assignment, so reassigning Response rebuilds the labels and may
			// schedule another result-button Invoke.
			Init();
		}
		
	}
	
	void Start(){
		// Syncs the hide-soldier label and sprite with the state the parent view already holds, so
		// MParnt must be set before Start.
		OnHideSoliderUI(MParnt.hideSoliderUI);
	}
	
	private void Init(){
		
		attLable.text = response.AttackerName ;
		targetLabel.text = response.TargetName;
		
		fightIdLabel.text = System.Convert.ToString(response.Id);
		labelFightCapacity_Me.text = System.Convert.ToString(response.Attacker_fighting_capacity);
		
		// A target capacity of zero is shown as an unknown value in a trait color instead of a
		// number.
		if(response.Target_fighting_capacity == 0){
			labelFightCapacity_Enemy.text = "???";
			labelFightCapacity_Enemy.color = Color_.GetTraitColor(3);
		}else{
			labelFightCapacity_Enemy.text = System.Convert.ToString(response.Target_fighting_capacity);
		}
		
		if(response.Leader_id > 0)
		{
			Utils.SetActive(killBossStartAnim.gameObject , true);
			killBossStartAnim.OnStart();
		}
		
		// A passed fight shows the result button after 0.5 s. Otherwise the button is hidden and
		// appears only after Fight_time seconds, or stays hidden when Fight_time is 0 or less.
		if(response.IsPass){
			
		   Invoke("SetActiveFightResultButton" , 0.5f);
			
		}else
		{
			Utils.SetActive(btnSeeResult.gameObject , false);
			
			if(response.Fight_time > 0){
			     Invoke("SetActiveFightResultButton" , response.Fight_time );
			}
		}
		
		// The kill animation's parent stays hidden until KillAllDefenders.
		Utils.SetActive(killBossAnim.transform.parent.gameObject , false);
	}
	
	private void SetActiveFightResultButton(){
		Utils.SetActive(btnSeeResult.gameObject , true);
		itgSeeResult.OnStart();
	}
	
	public void KillAllDefenders(){
		Utils.SetActive(killBossAnim.transform.parent.gameObject , true);
		killBossAnim.OnStart();
	}
	
	private void OnSkipSkill()
	{
		 skipSkill = !skipSkill;
		
		 labelSkipSkill.text = skipSkill ? "显示技能" : "隐藏技能";
	}
	
	private void OnSpeed()
	{
		// Each press halves the rate and wraps back to 1 once it drops below 0.1, so the rate goes
		// 1, 0.5, 0.25, 0.125, then 1 again.
		MParnt.speedRate /= 2;
		if(MParnt.speedRate < 0.1f)
		{
			MParnt .speedRate = 1f;
		}
		
		labelSpeedRate.text = "加速"+(MParnt.speedRate);
	}
	
	private void OnHideSoliderUI()
	{
		MParnt.hideSoliderUI = !MParnt.hideSoliderUI;
		OnHideSoliderUI(MParnt.hideSoliderUI);
	}
	
	private void OnHideSoliderUI(bool isChecked)
	{
		if(isChecked){
			labelHideSoliderUI.text = "显示";
			spriteHideSoliderUI.spriteName = "20845";
		}else{
			labelHideSoliderUI.text = "隐藏";
			spriteHideSoliderUI.spriteName = "20844";
		}
	}
}
