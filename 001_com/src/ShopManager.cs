/*
 * Singleton holding the shop menu configuration, which is parsed with LitJson on first access from
 * text that SceneManager's version controller loads under the "ShopMenuConfig" name. test() fills
 * the same field with hard-coded menus.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
public class ShopManager  {
	private ShopManager(){}
	public static readonly ShopManager instance=new ShopManager();
	//文件名
	private static readonly string JSON_FILE_NAME="ShopMenuConfig";
	//菜单配置
	private ShopMenuConfig mShopMenuConfig;
	public ShopMenuConfig ShopMenuConfigValue
	{
		get{
			// Loaded only once and then cached; if test() has set the field first, the JSON is
			// never read.
			if(mShopMenuConfig==null){
				string jsonStr=SceneManager.Instance.versionController.loadText(JSON_FILE_NAME);
				mShopMenuConfig=JsonMapper.ToObject<ShopMenuConfig>(jsonStr);
			}
			return mShopMenuConfig;
		}
	}
	//测试用成员，
	public void test(){
		byte[] byteArray={5,6,7,8};
		string[] strArray={"热卖商品","限时抢购","铜钱商品","打折专区"};
		List<ShopMenu> list=new List<ShopMenu>();
			
		for(int i=0;i<byteArray.Length;i++){
				ShopMenu shopMenu=new ShopMenu();
				shopMenu.shopMenuIcon=0;
				shopMenu.shopMenuType=byteArray[i];
				shopMenu.shopMenuName=strArray[i];
				if(i==0){
					shopMenu.selection=true;
				}
				list.Add(shopMenu);
		}
		mShopMenuConfig=new ShopMenuConfig();
		mShopMenuConfig.version="0.0.1";
		mShopMenuConfig.shopMenuList=list;
	}
	public class ShopMenu{
		public ShopMenu(){}
		public byte shopMenuType { get; set; }

		public string shopMenuName { get; set; }

		public int shopMenuIcon { get; set; }
		//标志是否被选中
		public bool selection { get; set; }

	}
	public class ShopMenuConfig{
		public ShopMenuConfig(){}
		public string version { get; set; }

		public List<ShopMenu> shopMenuList { get; set; }
	}
}
