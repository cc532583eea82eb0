/*
 * Setting Response picks the icon from the response's own icon id for type 0, or the SOURCE_ICON
 * entry at type minus one otherwise.
 */
using UnityEngine;
using com.think.messages;

/// <summary>副本关卡奖励的一项: 图标和数量</summary>
public class DungeonReward : MonoBehaviour
{
	public UISprite spriteIcon;

	public UILabel labelNum;

	public ResourceResponse Response
	{
		set
		{
			spriteIcon.spriteName = value.Type == 0 ? "" + value.Icon : Param.SOURCE_ICON[value.Type - 1];
			// Counts of 1 or less show no text; a count of 5 shows +5.
			labelNum.text = value.Num > 1 ? "+" + value.Num : string.Empty;
		}
	}
}
