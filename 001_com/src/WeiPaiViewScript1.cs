/*
 * Shows the exchange list, one item per entry in ListExchangeOrdnanceResponse, together with the
 * player's fragment count. At start it registers for fragment updates and sends request code 7.
 * Setting Response builds the grid, and the fragment listener is removed again in _OnDisable.
 */
using com.think.messages;
using System;
using UnityEngine;
using com.think.data.cache.player;
using com.think.data.prefab;
using Object = UnityEngine.Object;

/// <summary>
/// 带卡面兑换
/// </summary>
public class WeiPaiViewScript1 : SceneViewer,PlayerPropertyUpdater {
	/// <summary>
	/// 兑换物体
	/// </summary>
	public GameObject prefabs;
	/// <summary>
	/// bage
	/// </summary>
	public UIGrid grid;
	/// <summary>
	/// 残卡面值
	/// </summary>
	public UILabel labelOrdnanceFragments;

	/// <summary>
	/// Response属性
	/// </summary>
	/// <value>The response.</value>
	public ListExchangeOrdnanceResponse Response{
		get{return response;}
		set{
			response=value;
			Init();
		}
	}
	/// <summary>
	/// 兑换回应
	/// </summary>
	private ListExchangeOrdnanceResponse response;

	/// <summary>
	/// 初始化
	/// </summary>
	private void Init(){
		Object itemPrefab=PrefabComponentManager.instance.GetPrefabComponent(Param.WEIPAI_ITEM_DUIHUAN);
		// Init does not remove earlier children, so every Response assignment appends a full set
		// of items to the grid. The response and its ListOrdnance must not be null.
		foreach(ExchangeOrdnanceResponse resp in response.ListOrdnance){
			GameObject item=Utils.getInst(grid.gameObject,itemPrefab);
			WeiPaiDuiHuanScript itemScript=item.GetComponent<WeiPaiDuiHuanScript>();
			itemScript.Response=resp;
		}
		grid.Reposition();
	}
	
	protected override void _OnStart ()
	{
		base._OnStart ();

		PlayerManager.instance.Regist(Property.ordnance_fragments,this,true);

		RequestFactory.SendPlayerOrdnanceRequest(7,0,0,0,0,false,0,0);
	}

	protected override void _OnDisable ()
	{
		PlayerManager.instance.Unregist(Property.ordnance_fragments,this);
		base._OnDisable ();
	}

	public void UpdatePlayerProperty(Property p, object value)
	{
		// Only the fragment property updates the label; other properties are ignored.
		if (p == Property.ordnance_fragments)
			labelOrdnanceFragments.text = Convert.ToString(value);
	}
}
