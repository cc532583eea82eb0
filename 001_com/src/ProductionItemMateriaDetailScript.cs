/*
 * Fills a material detail panel whenever Response is set to non-null: the icon, the name, and a
 * description split on '#' into two labels. OnToView closes the panel, requests a task guide to
 * FindMap and records MaterialId in GameCache.
 */
using UnityEngine;

public class ProductionItemMateriaDetailScript : SceneViewer
{
	public UISprite spriteIcon;
	public UILabel[] labelAttributes;

	private com.think.messages.MaterialResponse response;
	public com.think.messages.MaterialResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			if (response != null)
			{
				Init();
			}
		}
	}

	private void Init()
	{
		spriteIcon.spriteName = System.Convert.ToString(response.Icon);
		labelAttributes[0].text = response.Name;
		string[] descriptionParts = response.Description.Split(new char[] { '#' });
		labelAttributes[1].text = descriptionParts[0];
		if (descriptionParts.Length > 1)
		{
			labelAttributes[2].text = descriptionParts[1];
		}
	}

	private void OnToView()
	{
		OnBack();
		global::SceneManager.Instance.GetTaskGuide(response.FindMap, false);
		GameCache.materialId = response.MaterialId;
	}
}
