/*
 * Package messages update PackageManager whatever is on screen. The shop, WeiPai, treasury and
 * knowledge messages reach a view only when its scene is already open, and are otherwise dropped.
 * One message type can carry different meanings by protocol code: BagResponse under
 * RESP_BAG_UNLOCK, PacketInfoResponse under RESP_SHOP_GOODS and TreasuryResourceResponse under
 * RESP_TREASURY_LOG.
 */
using com.think.messages;
using com.think.data.cache;
using com.think.data.cache.package;
using com.think.data.protocol;

public partial class ResponseParser
{
	partial void RegisterItems()
	{
		PackageManager pm = PackageManager.instance;
		// a whole package: the bag (GeneralID 0), or a general's equipment
		On<PacketInfoResponse>(r => pm.SetPackage(r.GeneralID, r.Bags));
		// one stack changed; none left = gone
		On<BagResponse>(b => pm.UpdateGoods(b, b.Nums > 0 ? UpdateType.UPDATE : UpdateType.DELETE));
		// Index is zero-based, so the count is one more: index 19 sets 20.
		On<BagResponse>(ProtocolManager.RESP_BAG_UNLOCK, b => pm.SetUnLockNum(b.Index + 1));
		On<PacketInfoResponse>(ProtocolManager.RESP_SHOP_GOODS, r => {
			ShopViewScript v = SceneManager.Instance.getSceneViewer<ShopViewScript>(60044);
			if (v != null) v.Goods = r.Bags;
		});
		// the bag's update drives 60015's animation, which shows the rise and then the new values
		On<EquipmentIntensifyResponse>(r => pm.UpdateGoods(r.BagResponse, UpdateType.UPDATE));
		On<PlayerOrdnanceBagResponse>(r => WeiPai(v => v.Response = r));
		On<OrdnanceBagResponse>(r => WeiPai(v => v.AddOrdnanceBagResponse(r)));
		On<OrdnanceBusinessmanResponse>(r => WeiPai(v => v.UpdateOrdnanceBusinessmanResponse(r)));
		On<ListDeletePlayerOrdnanceResponse>(r => WeiPai(v => v.DelListResponse = r));
		On<PlayerYiJianOrdnanceBagResponse>(r => WeiPai(v => v.YiJianReResponse = r));
		On<ListExchangeOrdnanceResponse>(r => {
			WeiPaiViewScript1 v = SceneManager.Instance.getSceneViewer<WeiPaiViewScript1>(60049);
			if (v != null) v.Response = r;
		});
		On<TreasuryResourceResponse>(r => {
			PlunderViewer v = SceneManager.Instance.getSceneViewer<PlunderViewer>(60120);
			// The view needs a child named R plus the resource type; type 2 updates child R2.
			if (v != null) v.transform.Find("R" + r.Resource_type).GetComponent<GuoKuItemView>().Response = r;
		});
		On<TreasuryResourceResponse>(ProtocolManager.RESP_TREASURY_LOG, r => {
			PlunderViewer v = SceneManager.Instance.getSceneViewer<PlunderViewer>(60120);
			// Each log message adds a new entry under the Log child, loading the prefab from
			// Resources every time; entries append and are never replaced here.
			if (v != null) Utils.getInst(v.transform.Find("Log").gameObject, UnityEngine.Resources.Load("prefab/component/GuoKuLogView")).GetComponent<GuoKuLogView>().Text = r.Id3;
		});
		On<PlayerKnowledgeResponse>(r => {
			KnowledgeViewScript v = SceneManager.Instance.getSceneViewer<KnowledgeViewScript>(60009);
			if (v != null) v.Knowledges = r;
		});
		On<PlayerKnowledgeUpgradeResponse>(r => {
			KnowledgeViewScript v = SceneManager.Instance.getSceneViewer<KnowledgeViewScript>(60009);
			if (v != null) v.Knowledge = r;
		});
	}

	/// <summary>
	/// Runs give only when scene 60040 is open.
	/// </summary>
	private static void WeiPai(System.Action<WeiPaiViewScript> give)
	{
		WeiPaiViewScript v = SceneManager.Instance.getSceneViewer<WeiPaiViewScript>(60040);
		if (v != null) give(v);
	}
}
