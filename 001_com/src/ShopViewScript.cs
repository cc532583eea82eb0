using com.think.messages;

public class ShopViewScript : SceneViewer
{
	public void OperationItem(int keyEvent, ItemDetailResponse itemDetail)
	{
		ShopNumBuyPanelScript panel = GetComponentInChildren<ShopNumBuyPanelScript>(true);
		if (panel != null)
		{
			Utils.SetActive(panel.gameObject, true);
		}
	}
}
