 /*
  * Shows the plunder-garrison result. Assigning Response writes the soul and gold labels and
  * stores the map and user ids in GameCache. It then places the front-line generals, sorted by
  * Cell, into the general slots and the second row of slots. Garrison sends the plunder request
  * for the chosen option and closes the fight scene.
  */
 using UnityEngine;
 using com.think.messages;
 using com.think.data.prefab;
 
 public class FightPlunder : MonoBehaviour {
	
	public UILabel labelJianghun1;
	public UILabel labelJianghun2;
	public UILabel labelGold;
	
	public RecruitItemViewScript[] generals;
	public RecruitItemViewScript[] generalAs;
	
	public Transform[] transGenerals;
	public Transform[] transGeneralAs;
	
	private PlunderGarrisonResponse response;
	
	/// <summary>
	/// 创建掠夺 放置武将.
	/// </summary>
	/// <param name='keyEvent'>
	/// Key event.
	/// </param>
	private void Garrison( int keyEvent) {
		// The request type is 3 plus the event key, so key 1 sends 4 and key 2 sends 5.
		RequestFactory.SendNewPlunderRequest (( byte)(3+keyEvent),response.User_id ,response.MapId , null);
		//关闭战斗场景
		SceneManager.Instance.getSceneViewer(60013).OnBack();
	}
	
	/// <summary>
	/// Sets the response.
	/// </summary>
	/// <value>
	/// The response.
	/// </value>
	public PlunderGarrisonResponse Response {
		
		set {
			response = value;

			string jhStr = "将魂";
			labelJianghun1.text = response.General_soul + jhStr;
			labelJianghun2.text = response.Coerce_general_soul + jhStr;
			labelGold.text = "("+response.Consume_gold + "元宝)";
			
			GameCache.plunder_map_id = response.MapId;
			GameCache.plunder_user_id = response.User_id;
			
			System.Collections.Generic.List<com.think.data.cache.general.GeneralItem> listPoint = com.think.data.cache.general.GeneralManager.instance.GeneralsByFront();
			
			listPoint.Sort(new System.Comparison<com.think.data.cache.general.GeneralItem>(SortByCell));
			
			int garristionNum = System.Convert.ToInt32( com.think.data.cache.player.PlayerManager.instance.GetProperty(com.think.data.cache.player.Property.plunder_garrison_num)) ;
			
			// General slots are filled up to the player's plunder_garrison_num, and the second
			// slots up to generalAs.Length. With 5 generals, a limit of 3 and 4 second slots,
			// generals 0 to 2 fill both, general 3 fills only the second, and general 4 is not
			// placed.
			for (int i = 0 ; i < listPoint.Count ; i++) {
			 
				if(i < garristionNum){//放置武将格子
				    Inst(transGenerals[i] , listPoint[i].Response);
				}
				if(i < generalAs.Length){//放置小将格子
				    Inst(transGeneralAs[i], listPoint[i].Response );
				}
			}
		}
	}
	
	
	/// <summary>
	/// 创建
	/// </summary>
	/// <param name='general'>
	/// General.
	/// </param>
	private void Inst(Transform mParnt , GeneralResponse general )
	{
		// The item prefab is picked by adding General_type to the base list-item key.
		GameObject temp = Utils.getInst(mParnt.gameObject , PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_LIST_ITEM_TRAIT1 + general.General_type));
		
		GeneralListItemViewScript mChild = temp.GetComponentInChildren<GeneralListItemViewScript>();

		mChild.Response = general;
		
		UICheckbox uiCheckBox = temp.GetComponentInChildren<UICheckbox>();
		
		//防止在寻路的胡乱的选择按钮
		uiCheckBox.eventReceiver = null ;
		// The checkbox and the collider are disabled so the placed item is display-only and cannot
		// be selected.
		uiCheckBox.enabled = false ;
		
		//防止还有碰撞在寻路中.
		BoxCollider boxCollider = temp.GetComponent<BoxCollider>();
		
		if(boxCollider != null)
		    boxCollider.enabled = false ;
	}
	
	//排序,按照站位的值来排序.
	public static int SortByCell (com.think.data.cache.general.GeneralItem a , com.think.data.cache.general.GeneralItem b)
	{
		if(a.Response.Cell < b.Response.Cell)
		{
			return -1 ;
		}
		if(a.Response.Cell > b.Response.Cell)
		{
			return 1 ;
		}
		
		return 0 ;//两者相等的情况下,不在乎到底是谁在前谁在后.
	}
}
