/*
 * Shows the borrowable generals in a centred row and lets the player pick one to see its speech
 * and enable the fight button. In OnOperation, keys 1 to 3 select a general by position, and key 4
 * starts the guide for the selected one, which calls back OnShowResult. That callback sends the
 * saved dungeon request with the borrowed general id, removes the recruit scene and records the
 * borrow in PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;
using com.think.messages;
using com.think.io;
using com.think.manager.guide;

public class FightRequesGeneralHelpScript : MonoBehaviour {
	
	//武将的对话内容.
	public UILabel labelGeneralTalk;
	
	public UILabel labelViewTip ;
	
	//展示帮助的武将.
	public UITexture[] spriteGeneralIcon;
	
	public UISprite spriteTalkBackground;
	
	/// <summary>
	/// 征召战攻击按钮
	/// </summary>
	public UIButtonEventScript buttonFight;
	
	//所有借调武将 的消息.
	private List<BorrowGeneralResponse> boorowGenerals;
	
	//当前显示的武将的说明主公.
	private int selectioGeneralIndex = -1 ;
	
	public int GeneralId { get;  set;}
	
	public List<BorrowGeneralResponse> BoorowGenerals
	{
		set{
			boorowGenerals = value;
			
			const int item_offset = 150;
			
			int count = boorowGenerals.Count;
			
			float center = 0;
			
			// center is the middle index, so icons spread evenly around x = 0. Three icons give
			// center 1 and x = -150, 0, 150; two give center 0.5 and x = -75, 75.
			center = count % 2 == 0 ? (count/2-0.5f) : count/2;
			
			//借调武将的数量比较小
			for (int i = 0; i < boorowGenerals.Count; i++) {
				
				Material material = new Material (Shader.Find("Unlit/Transparent Colored"));
				
				material.mainTexture = Utils.LoadTextureAsResource("Look/" + boorowGenerals[i].General_icon);
				
				spriteGeneralIcon[i].material = material; 
				
				Utils.SetActive(spriteGeneralIcon[i].gameObject , true);
				Utils.SetActive(spriteGeneralIcon[i].transform.parent.gameObject , true);
				
				spriteGeneralIcon[i].transform.parent.transform.localPosition = new Vector3( (( i * 1.0f) - center) * item_offset ,  34.94728f , 0 );
				
			}
			
			//图标位置重置.
			for (int j = count , length = spriteGeneralIcon.Length ; j < length ; j ++ ) {
					Utils.SetActive(spriteGeneralIcon[j].transform.parent.gameObject , false);
				}
			
			// Preselects the first general, or shows the tip when the list is empty.
			OnOperation(1);
		}
	}
	
	
	/// <summary>
	/// 操作.
	/// </summary>
	private void OnOperation ( int keyEvent )
	{
		if(boorowGenerals != null)
		{
            switch(keyEvent)
			{
				case 1:
				case 2:
				case 3:
		
				  	int index = keyEvent - 1;
					
				    // Pressing the key of the current general does nothing. A key past the end of
				    // the list clears the selection and shows the tip again.
				    if(selectioGeneralIndex != index)
					{
						if(index < boorowGenerals.Count)
						{
							if (selectioGeneralIndex == -1) {
								// The tip is hidden only when moving from no selection to a
								// selection.
								Utils.SetActive (labelViewTip.gameObject, false);
							}
							selectioGeneralIndex = index;
							
							labelGeneralTalk.text = boorowGenerals [selectioGeneralIndex].General_speak;
							
							Utils.SetActive (buttonFight.gameObject, true);
							Utils.SetActive (labelGeneralTalk.gameObject, true);
							
						}else{
							
							Utils.SetActive(labelViewTip.gameObject , true);
							Utils.SetActive(buttonFight.gameObject , false);
							Utils.SetActive(labelGeneralTalk.gameObject , false);
							selectioGeneralIndex = -1 ;
						}
						
					}
				
				   break ;
				
				case 4:
				
					// Key 4 needs a selection, and the guide calls OnShowResult on this object by
					// name.
					if (selectioGeneralIndex != -1) {
						GuideManager.instance.activeGuideFromOutside(boorowGenerals[selectioGeneralIndex].Opration_id,gameObject,"OnShowResult");
						//进入战场完成借将后，解锁其它武将
						if(HerolLevelView.instance){
							HerolLevelView.instance.isJieJiang = true;
							HerolLevelView.instance.OnRefreshView();
						}
					}
					break;
			}
		}
	}
	
	private void OnShowResult(){
		//发协议获得借调武将信息(因为table反馈比客户端慢，导致报错)
		if(GameCache.saveDugeon != null){
			GameCache.saveDugeon.Borrow_general_id = boorowGenerals[selectioGeneralIndex].General_id;
			RequestWrapper wrapper = new RequestWrapper();
			wrapper.requestType = com.think.data.protocol.ProtocolManager.REQ_BOSS_DUNGEON;
			wrapper.request = GameCache.saveDugeon;
			QueueCache.instance.sendRequest(wrapper);
			GameCache.saveDugeon = null;
			
			//移除征召战场景
			SceneManager.Instance.RemoveSceneId(60013);
			SceneManager.Instance.RemoveScene(60013);
			PlayerPrefs.SetInt(GameCache.KEY_GENERAL_BORROW, 1);
		}
	}
}
