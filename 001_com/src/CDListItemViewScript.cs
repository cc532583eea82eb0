/*
 * Shows one cooldown row. Setting Response picks the type label from the names table by index and
 * formats CdTime as a duration.
 */
using UnityEngine;
using com.think.messages;

public class CDListItemViewScript : MonoBehaviour
{
	public UILabel labelType;
	public UILabel labelTime;

	// Param.CD_TYPE_1..11; 255: the provinces' collection
	private static readonly string[] names = { "", "出征", "采集", "急行军", "训练", "建造", "新招民夫", "征兵", "保护", "迁移", "鼓舞", "竞技" };

	private CDTimeResponse response;

	public CDTimeResponse Response
	{
		get { return response; }
		set
		{
			response = value;
			// Type 4 reads names[4], while any type past the twelve entries, such as 255, falls
			// back to the collection label.
			labelType.text = response.Type < names.Length ? names[response.Type] : "收集";
			labelTime.text = Utils.GetDurationTimeString(response.CdTime);
		}
	}

	public void SetTipsByColor(int type)
	{
		// Only type 3 turns the label green; every other value leaves it white.
		labelType.color = type == 3 ? Color.green : Color.white;
	}
}
