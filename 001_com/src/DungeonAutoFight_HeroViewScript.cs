/*
 * Sweeps every fightable elite hero dungeon in one run instead of a chosen count. The EnemyList
 * setter keeps only the fightable entries and lists their names. OnAutoFight and CanAutoFight
 * check the player's tokens against that list. The overridden SendAutoFihgt re-reads tokens on
 * every step and always requests the first remaining enemy. When each result arrives, SetFightInfo
 * removes the enemy with the matching id, so the run ends once the list is empty or the tokens are
 * gone. If the bag is full, a dialog can switch on auto-sell through SendAutoFihgt2.
 */
using System;
using System.Text;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.cache.package;
using com.think.data.cache.player;
using com.think.manager.dialog;
using UnityEngine;

/// <summary>
/// 英雄扫荡主界面
/// </summary>
public class DungeonAutoFight_HeroViewScript : DungeonAutoFightViewScript
{
	/// <summary>
	/// Shows the names of the enemies not yet swept.
	/// </summary>
	public UILabel labelMonster;

	/// <summary>
	/// 英雄副本id
	/// </summary>
	/// <value>The dungeon identifier.</value>
	public int DungeonId{get;set;}

	/// <summary>
	/// 第几次副本
	/// </summary>
	/// <value>The current dungeon map identifier.</value>
	public int CurrentDungeonMapId{get;set;}


	//自动出售
	private bool isAutoSellItem=false;
	public Transform transBoxAutoSell;//自动出售
	private UICheckbox boxAutoSell;

	//结束符
	private string cE="[-]";

	private List<DungeonNormalItemScript> enemyList;
	/// <summary>
	/// Uses its own tip text and a taller visible log height than the base view.
	/// </summary>
	protected override void _OnAwake ()
	{
		base._OnAwake ();
		fightInitTip="扫荡对象";
		lineH=530;
		boxAutoSell=transBoxAutoSell.GetComponent<UICheckbox>();
	}
	
	//在查看页加载离线背包数据
	protected override void _OnStart ()
	{
		base._OnStart ();

		// Requests package data when none is cached, so the bag checks in SendAutoFihgt have a
		// count to use.
		PacketInfoResponse pir=PackageManager.instance.piPack;
		if(pir==null || pir.Bags.Count==0){
			RequestFactory.GetPackageOperation (1,0,0, 0,0);
		}
	}

	public string TitleName {
		set {
			labelTitle.text = value;
		}
	}

	public List<DungeonNormalItemScript> EnemyList { 
		set {
			// A new list is built on every assignment, and the names are shown only if at least
			// one entry is fightable.
			enemyList = new List<DungeonNormalItemScript>();
			foreach(DungeonNormalItemScript dnis in value){
				if(dnis.ModeResponse!=null && dnis.ModeResponse.IsCanFight)enemyList.Add(dnis);
			}
			if(enemyList.Count>0)SetEnemyListInfo();
		}
	}


	
	//自动出售物品
	private void OnAutoSell()
	{
		isAutoSellItem=!isAutoSellItem;
	}
	
	//点击某个扫荡按钮
	private void OnAutoFight()
	{
		if (!isStartFight) {
			int token = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token));
			if(enemyList!=null && enemyList.Count>0){
				CanAutoFight(token);
			}else{
				SceneManager.AddTips("木有可扫荡的英雄副本");
			}
		}
	}
	
	protected override void CanAutoFight(int token)
	{
		// Example: 3 tokens and 5 enemies set fightNum to 3 and open a dialog that passes 5 back,
		// so the confirmed call starts with 5 >= 5; the loop still stops when the real tokens run
		// out.
		if (token > 0) {
			if(token>=enemyList.Count){
				fightNum=enemyList.Count;
				isStartFight=true;
				// Called directly, so the first dot frame shows at once.
				UpdateFightTip ();
				//禁用所有按钮
				foreach(UIButtonEventScript ubus in buttons){
					ubus.setState(false);
				}
				SendAutoFihgt();
			}else{
				fightNum=token;
				DialogManager.instance.OpenDialog("您的军令不足以扫荡全部精英副本，确认继续？",gameObject,"CanAutoFight","CancelAutoFihgt",enemyList.Count);
				// If viewer 60022 exists, OpenButButtonLight is called on it.
				HerolLevelView hlv=SceneManager.Instance.getSceneViewer<HerolLevelView>(60022);
				if(hlv!=null){
					hlv.OpenButButtonLight();
				}
			}
		}else{
			//去购买 扫荡剩余次数
			DialogManager.instance.OpenDialog("您的军令为0，是否购买军令，确认继续？",gameObject,"SendBuyToke","CancelAutoFihgt");
		}
	}

	private void SendBuyToke(){
		RequestFactory.SendBuyRequest (0, 0);
	}


	protected override void SendAutoFihgt()
	{
		//军令数量
		int token = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token));
		// Tokens are read again on every step, not taken from fightNum.
		if(token>0 && enemyList.Count>0){
			int bagCurrent=0;
			if(PackageManager.instance.piPack!=null){
				bagCurrent=PackageManager.instance.piPack.Bags.Count;
			}
			// Sends the request when the bag has room or auto-sell is on, always for the first
			// remaining enemy.
			if(bagCurrent<PackageManager.PlayerBagUnLoackMaxNum || isAutoSellItem){			//包包已满  自动出售是否有响意
				RequestFactory.GetBossDungeonRequest (5, DungeonId, CurrentDungeonMapId, enemyList[0].ModeResponse.General_id, false, 0,isAutoSellItem);
			}else{
				DialogManager.instance.OpenDialog("背包已满，继续扫荡将自动出售所获得物品，确认继续？",gameObject , "SendAutoFihgt2","CancelAutoFihgt");
				return;
			}
		}else{
			EndAutoFight();
		}
	}
	
	private void SendAutoFihgt2()
	{
		//出售物品 相应
		boxAutoSell.isChecked=true;
		isAutoSellItem=true;
		RequestFactory.GetBossDungeonRequest (5, DungeonId, CurrentDungeonMapId, enemyList[0].ModeResponse.General_id, false, 0,isAutoSellItem);
	}

	

	protected override void SetFightInfo (DungeonFightResponse df)
	{
		base.SetFightInfo (df);
		DungeonGeneralModelResponse dgmr;
		foreach(DungeonNormalItemScript dnis in enemyList){
			dgmr=dnis.ModeResponse;
			if(dgmr.General_id==df.Id){
				// Stops right after the removal so the loop never goes on over the changed list.
				enemyList.Remove(dnis);
				SetEnemyListInfo ();
				break;
			}
		}
	}

	private void SetEnemyListInfo()
	{
		StringBuilder sb=new StringBuilder ();
		foreach (DungeonNormalItemScript dnis in enemyList) {
			// Appends the colour-tag closer cE after each name.
			sb.Append(dnis.ModeResponse.GeneralName).Append(cE).Append(dL2);
		}
		labelMonster.text = sb.ToString ();
	}
	
}
