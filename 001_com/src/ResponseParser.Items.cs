using com.think.messages;
using com.think.data.cache;
using com.think.data.cache.package;
using com.think.data.protocol;

public partial class ResponseParser
{
	partial void RegisterItems()
	{
		PackageManager pm = PackageManager.instance;
		// a whole package: the bag, or a general's equipment (its items carry the general)
		On<PacketInfoResponse>(r => pm.SetPackage(r.Bags.Count > 0 ? r.Bags[0].GeneralID : 0, r.Bags));
		// one stack changed; none left = gone
		On<BagResponse>(b => pm.UpdateGoods(b, b.Nums > 0 ? UpdateType.UPDATE : UpdateType.DELETE));
		On<BagResponse>(ProtocolManager.RESP_BAG_UNLOCK, b => pm.SetUnLockNum(b.Index + 1));
		On<PacketInfoResponse>(ProtocolManager.RESP_SHOP_GOODS, r => {
			ShopViewScript v = SceneManager.Instance.getSceneViewer<ShopViewScript>(60044);
			if (v != null) v.Goods = r.Bags;
		});
	}
}
