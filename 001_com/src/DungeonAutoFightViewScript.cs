/*
 * Runs a repeated sweep of one dungeon general and logs each result. OnAutoFight turns the pressed
 * button into a count, then checks tokens and bag space; a confirm dialog, if shown, calls back
 * into CanAutoFight. CanAutoFight caps the count at the token total, locks the buttons and starts
 * the loop. Each SendAutoFihgt call takes one from fightNum and sends one request. Each assignment
 * to FResponse appends that result to the log, scrolls the panel if needed and calls SendAutoFihgt
 * again, so responses drive the loop until EndAutoFight restores the view; isStartFight blocks a
 * second start meanwhile.
 */
using System;
using UnityEngine;
using System.Text;
using com.think.messages;
using com.think.data.cache.package;
using com.think.data.cache.player;
using com.think.manager.dialog;

public class DungeonAutoFightViewScript : SceneViewer
{
	public UILabel labelTitle;
	public UILabel labelFightInfo;
	public UILabel labelFightTip;
	public UIButtonEventScript[] buttons;
	public UIPanel panelInfo;
	protected int fightNum;
	/// <summary>
	/// Frames cycled by UpdateFightTip to animate the trailing dots.
	/// </summary>
	protected string[] fightTip = { "扫荡.", "扫荡..", "扫荡...", "扫荡....", "扫荡.....", "扫荡......" };
	private int fightTipCount;
	protected bool isStartFight;
	//扫荡次数提示
	protected string fightInitTip = "扫荡次数";
	//某次扫荡战绩提示
	protected string fightInitTip2 = "第[FFFF00]&[-]次扫荡战绩:";
	/// <summary>
	/// Placeholder that Utils.replace swaps out in fightInitTip2 and in the colorsItem templates.
	/// </summary>
	protected string fKey="&";
	protected string dividingLine="\n-------------------------\n";
	protected string dL2="\n";
	/// <summary>
	/// Visible height of the log; FResponse scrolls only once the label's measured height exceeds
	/// it.
	/// </summary>
	protected int lineH=380;
	/// <summary>
	/// Never reset by EndAutoFight, so result numbering continues across runs of the same view.
	/// </summary>
	protected int allFightNum;

	//获得物品颜色
	private string[] colorsItem={"[FFFFFF]&[-]","[09830C]&[-]","[0070C0]&[-]","[FF0000]&[-]","[D30E17]&[-]","[FFFF00]&[-]"};

	DungeonGeneralModelResponse response;
	/// <summary>
	/// Must be assigned before a sweep, since SendFightRequst reads response.General_id.
	/// </summary>
	public DungeonGeneralModelResponse Response {
		set {
			response = value;
			labelTitle.text = "扫荡" + response.GeneralName;
		}
	}


	/// <summary>
	/// Keys 1 to 4 give 1, 5, 10 or all tokens; any other key keeps the previous fightNum.
	/// </summary>
	void OnAutoFight(int keyEvent)
	{
		if (!isStartFight) {
			int token = Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token));
			switch (keyEvent) {
			case 1:
				fightNum = 1;
				break;
			case 2:
				fightNum = 5;
				break;
			case 3:
				fightNum = 10;
				break;
			case 4:
				fightNum = token;
				break;
			}

			if(token==0||fightNum==0){
				SceneManager.Instance.AddTips("军令不足，无法扫荡");
				return;
			}
			// Bag space is checked only when package data is cached; otherwise the sweep goes
			// straight to CanAutoFight.
			PacketInfoResponse pir=PackageManager.instance.piPack;
			if(pir!=null){
				int bagNum=pir.Bags.Count;
				if(bagNum>=PackageManager.PlayerBagUnLoackMaxNum){			//包包已满  自动出售是否有响意
					DialogManager.instance.OpenDialog("背包已满，继续扫荡将自动出售所获得物品，确认继续？",gameObject , "CanAutoFight",string.Empty, token);
					return;
				}else if(PackageManager.PlayerBagUnLoackMaxNum-bagNum<=fightNum){			//包快满了
					DialogManager.instance.OpenDialog("背包快满，继续扫荡可能会自动出售所获得物品，确认继续？",gameObject , "CanAutoFight",string.Empty, token);
					return;
				}
			}
			CanAutoFight(token);
		}
	}
	
	protected virtual void CanAutoFight(int token)
	{
		// Example: fightNum 10 with 3 tokens becomes 3 and opens a dialog; confirming calls this
		// again with 3 <= 3, which starts the run.
		if (fightNum > token) {
			fightNum=token;
			DialogManager.instance.OpenDialog("你拥有军令只能扫荡"+fightNum+"次，确认继续？",gameObject,"CanAutoFight","CancelAutoFihgt",token);
		} else {
			isStartFight=true;
			// UpdateFightTip then reschedules itself every 0.2 s until EndAutoFight cancels it.
			Invoke ("UpdateFightTip", 0.1f);
			//禁用所有按钮
			foreach(UIButtonEventScript ubus in buttons){
				ubus.setState(false);
			}
			SendAutoFihgt();
		}
	}
	
	protected void UpdateFightTip()
	{
		fightTipCount=(fightTipCount+1)%fightTip.Length;
		labelFightTip.text = fightTip [fightTipCount];
		Invoke ("UpdateFightTip", 0.2f);
	}
	protected virtual void SendAutoFihgt()
	{
		// fightNum counts the requests still to send, so zero ends the run.
		if (fightNum > 0) {
			fightNum--;
			SendFightRequst();
		} else {
			EndAutoFight();
		}
	}
	protected void EndAutoFight()
	{
		fightTipCount = 0;
		labelFightTip.text = fightInitTip;
		CancelInvoke ("UpdateFightTip");
		isStartFight = false;
		foreach (UIButtonEventScript ubus in buttons) {
			ubus.setState(true);
		}
	}
	
	//发送扫荡请求
	protected void SendFightRequst()
	{
		RequestFactory.SendDungeonRequest (3, GameCache.CurrentDungeonId, response.General_id, GameCache.dungeonMapID,true,0,true);
	}

	public DungeonFightResponse FResponse
	{	
		set{
			SetFightInfo(value);
			// The collider is added to measure the label's current text height.
			BoxCollider bc=NGUITools.AddWidgetCollider(labelFightInfo.gameObject);
			Vector3 gtPos=new Vector3();
			// Example: collider height 500 at scale 1 minus lineH 380 gives 120, so the panel
			// springs up 120 and the next request waits for onFinished.
			gtPos.y=bc.size.y*labelFightInfo.transform.localScale.y-lineH;
			if(gtPos.y>0){
				SpringPanel.Begin(panelInfo.gameObject,gtPos,10).onFinished=SendAutoFihgt;
			}else{
				SendAutoFihgt();
			}

		}
	}
	protected virtual void SetFightInfo(DungeonFightResponse df)
	{
		StringBuilder sb=new StringBuilder();
		// Keeps earlier results so the log accumulates across requests.
		if(!string.IsNullOrEmpty(labelFightInfo.text)){
			sb.Append (labelFightInfo.text);
			sb.Append (dL2);
		}
		allFightNum++;
		// Example: the third result adds "第[FFFF00]3[-]次扫荡战绩:".
		sb.Append (Utils.replace(fightInitTip2,fKey,string.Empty+allFightNum)).Append(dL2);
		//军功
		if (df.__isset.exploit) {
			sb.Append ("获得军功:").Append(df.Exploit);
			sb.Append (dL2);
		}
		//获得物品
		if(df.__isset.itemName){
			sb.Append("获得物品:");
			// Trait indexes the six colour templates, so it must be 0 to 5.
			sb.Append(Utils.replace(colorsItem[df.Trait],fKey,df.ItemName));
			sb.Append (dL2);
		}
		//获得对应金钱
		if (df.__isset.money) {
			sb.Append ("获得铜钱:").Append(df.Money);
			sb.Append (dL2);
		}
		//获得经验
		if (df.__isset.exp) {
			sb.Append ("获得经验:").Append(df.Exp);
			sb.Append (dL2);
		}
		//战斗情况
		if (df.__isset.fight_describe) {
			// No line break follows this text, unlike the other sections.
			sb.Append (df.Fight_describe);
		}
		//宝箱信息
		if (df.__isset.listAward) {
			for (int i=0,imax=df.ListAward.Count;i<imax;i++) {
				ResourceResponse rr=df.ListAward[i];
				sb.Append ("获得:").Append(rr.Resource);
				// The count suffix is added only for counts above zero.
				if(rr.Num>0){
					sb.Append("X").Append(rr.Num);
				}
				sb.Append (dL2);
			}
		}
		//作战信息
		labelFightInfo.text = sb.ToString ();
	}
}
