/*
 * Builds the victory panel. InitView fills up to five reward slots in a fixed order: the item,
 * then each positive resource, then the listed awards. It uses SetResporseInfo, which returns the
 * next free slot. Stars then appear every 0.3 s, up to 5 minus Result_type, starting after 0.3 s
 * for each filled slot. When they are done, the parent FightResultItem shows its buttons. Item
 * details appear after 0.8 s unless the player's level is above 30.
 */
using UnityEngine;
using com.think.scene.generalStar;

public class FightVictoryInfoScript : MonoBehaviour {
	
	public UILabel[] labelItem;
	public UILabel[] labenItemName;
    public UISprite[] spriteItem;
	
	public Transform[] rewards;
	
	public Transform[] mReward;
	
	public GameObject objStart;
	
	private int starIndex = 0;
	public GameObject[] starts;
	
	public GameEvent functionButton;
	
	/// <summary>
	/// 战斗结束后, 显示的物品以及资源的描述.
	/// </summary>
	public UILabel labelItemInfo;
	
	private UIAtlas atlas_icon;
	
	private UIAtlas atlas_ui2;
	
	//战斗胜利后 会获得几个星星来显示
	private int maxStarNum;
	public FightResultItem MParnt { get; set;}
	
	private com.think.messages.PlayerFightResponse response;
	
	public com.think.messages.PlayerFightResponse Response
	{
		set{
			response = value;
			InitView();
		}
	}
	
	/// <summary>
	/// 设置返回的获得的物品内容
	/// </summary>
	/// <param name='trait'>
	/// Trait.
	/// </param>
	private int SetResporseInfo ( byte iconType , int index , string resourse , string name
	                             , string icon , byte trait  ){

		/***********一个战斗 的奖励显示只能显示5个**************/
		if(index < 5){
			
			// Rewards past the fifth skip this block and the index comes back unchanged, so later
			// rewards are dropped.
			rewards[index].parent = mReward[index];
			
			Utils.SetActive(rewards[index].gameObject , true);
		    
			labelItem[index].text = resourse;
			labenItemName[index].text = name ;
			
			// Trait 0 keeps the label's current color.
			if(trait != 0){
				labenItemName[index].color = Color_.GetTraitColor(trait);
			}
			
			int lastIndex = spriteItem.Length - 1;
			
			// atlas_ui2 is read from the first slot and atlas_icon from the last. The atlas is
			// changed only for an item outside the last slot or a resource in the last slot;
			// otherwise the slot keeps its current atlas.
			if(iconType == 1 && index != lastIndex){//物品的图片
				
				spriteItem[index].atlas = atlas_icon;
				
			}else if (iconType == 0 && index == lastIndex){//资源的图片
				
				spriteItem[index].atlas = atlas_ui2;
			}
			
			// Post-increment sets the sprite on this slot and makes the returned index point to
			// the next slot.
			spriteItem[index++].spriteName = icon ;
		}
		
		return index ;
	}
	
	/// <summary>
	/// 通过设置来 完成 显示.
	/// </summary>
	public void InitView(){
		if(response != null)
		{
			atlas_ui2 = spriteItem[0].atlas;
			
			atlas_icon = spriteItem[spriteItem.Length - 1].atlas;
			
			int index = 0;
			
			if(response.ItemName != null)
			{
			    // Slot order follows these checks, so an item name takes slot 0 whenever it is
			    // present.
			    index = SetResporseInfo( 1 , index , null , response.ItemName , System.Convert.ToString(response.ItemImage) , response.Trait);
			}
			
			if(response.Money > 0)
			{
				// Each resource label uses the first two characters of its source name.
				index = SetResporseInfo( 0 , index , System.Convert.ToString(response.Money)
				                    , Param.SOURCE_NAME[0].Substring(0,2) , Param.SOURCE_ICON[0] , 0 );
			}
			
			if(response.Exploit > 0)
			{
				index = SetResporseInfo( 0 , index , System.Convert.ToString(response.Exploit)
				                    , Param.SOURCE_NAME[2].Substring(0,2) , Param.SOURCE_ICON[2] , 0);
			}
			
			if(response.Prestige > 0)
			{
				index = SetResporseInfo( 0 ,index , System.Convert.ToString(response.Prestige) ,
				                        Param.SOURCE_NAME[3].Substring(0,2) , Param.SOURCE_ICON[3] , 0);
			}
			
			if(response.Adam_war > 0)
			{
				index = SetResporseInfo( 0 , index , System.Convert.ToString(response.Adam_war),
				                        Param.SOURCE_NAME[7].Substring(0,2) , Param.SOURCE_ICON[7] , 0);
			}
			
			if(response.Food > 0){
				
				index = SetResporseInfo ( 0 , index , System.Convert.ToString(response.Food) , 
				                        Param.SOURCE_NAME[6].Substring(0,2) , Param.SOURCE_ICON[6] , 0);
			}
			
			if(response.Technique > 0){
				
			    index = SetResporseInfo ( 0 , index , System.Convert.ToString(response.Technique) ,
			                             Param.SOURCE_NAME[5].Substring(0,2) , Param.SOURCE_ICON[5] , 0);
			}
			
			if(response.Fragment > 0){//碎片资源.
				
			    index = SetResporseInfo ( 0 , index , System.Convert.ToString(response.Fragment),
			                             Param.SOURCE_NAME[8].Substring(0,2) , Param.SOURCE_ICON[8] , 0 );
			}
			
			if(response.Exp > 0){//历练值
				
			    index = SetResporseInfo ( 0 , index , System.Convert.ToString(response.Exp),
			                             Param.SOURCE_NAME[9].Substring(0,2) , Param.SOURCE_ICON[9] , 0 );
			}
			
			if(response.General_soul > 0){//将魂
				
			    index = SetResporseInfo ( 0 , index , System.Convert.ToString(response.General_soul),
			                             Param.SOURCE_NAME[10].Substring(0,2) , Param.SOURCE_ICON[10] , 0 );
			}
			
			if(response.__isset.listAward)
			{
				for (int i = 0, length = response.ListAward.Count; i < length ; i ++ ) 
				{
						if(index < 5)
						{
							com.think.messages.ResourceResponse point = response.ListAward[i];
							
							// Type 15 uses star icons indexed by Icon - 1, so Icon 1 reads entry
							// 0. When the second star table holds something other than "0", a copy
							// of the slot sprite is placed just in front of it, showing that
							// entry.
							if(point.Type == 15){
							    
								string[] star_icon = GeneralStarManager.instance.StarIcons();
								string[] star2_icon = GeneralStarManager.instance.StarIcons2();
								
								int starIndex = point.Icon - 1;
								
								if(!star2_icon[starIndex].Equals("0"))
								{
									UISprite spriteIcon = Utils.getInst(spriteItem[index].transform.parent.gameObject , spriteItem[index].gameObject).GetComponent<UISprite>();
									
									spriteIcon.atlas = atlas_icon;
									
									spriteIcon.spriteName = star2_icon[starIndex];
									
									spriteIcon.transform.localPosition = new Vector3(0, 0, -0.03f);
									spriteIcon.transform.localScale = new Vector3(28, 71, 1);
									
									spriteIcon.depth = spriteItem[index].depth + 1;
								}
								
								/********如果是主公 或者 将军 那么就显示 图标为物品 其他的为资源************/
							    index = SetResporseInfo((byte)(point.Type == 0 || point.Type == 15 ? 1 : 0) , index , 
								                        	point.Num > 1? System.Convert.ToString(point.Num) : null, 
							                            point.Resource,  star_icon[starIndex],  point.Trait);
						    }else
						    {
						    	 /********如果是主公 那么就显示 图标为物品 其他的为资源************/
						    	index = SetResporseInfo((byte)(point.Type == 0 || point.Type == 15 ? 1 
						                        			: 0) , index , 
								                        	point.Num > 1? System.Convert.ToString(point.Num) : null, 
						     								point.Resource, System.Convert.ToString(point.Icon),  point.Trait);
						    }
						}//if
					}//for
			}
			
			//一个星星 已0.3秒来出现.
			maxStarNum = 5 - response.Result_type ;
			
			// Result_type 2 gives 3 stars, and with 4 filled slots the first star appears after
			// 1.2 s.
			Invoke("InitStar" , index * 0.3f);
			
			
			//初始化 道具说明相关信息
			if(response.Item_details != null && labelItemInfo != null && response.Item_details.Length > 0)
			{
				labelItemInfo.text = response.Item_details;
				
			    Invoke("InitItemInfo" , 0.8f);
			}
			
		}//if
	}
	//设置 道具说明.
	private   void InitItemInfo(){
		
		// Players above level 30 never see the details, and without a MainUI instance the details
		// are always shown.
		if(MainUI.instance && (MainUI.instance.PlayerLv > 30)){
			return ;
		}
		

		Utils.SetActive(labelItemInfo.transform.parent.gameObject , true );
	}
	
	/// <summary>
	/// 显示星星.
	/// </summary>
	private void InitStar(){
		
		// InitStar schedules itself again every 0.3 s until maxStarNum stars are active, then
		// calls ActviteButton once.
		if(starIndex < maxStarNum){
			
			Utils.SetActive(starts[starIndex] , true);
			
			if(GameCache.playAduio){
				
				AudioClip clip = SceneManager.Instance.loadAudioClip(10);
			
				if(clip != null){
					NGUITools.PlaySound(clip , 1 , 1);
				}
				
			}
			
		    starIndex ++ ;
		    Invoke("InitStar" , 0.3f);
		}else
		{//激活 显示加载按钮.
			MParnt .ActviteButton();
		}
	}
}
