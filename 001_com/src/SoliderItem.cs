/*
 * Plain configuration holder for one soldier type; nothing here loads or validates it.
 */
using System.Collections.Generic;

/// <summary>兵种配置(xml/Solider): 模型、站位、音效</summary>
public class SoliderItem
{
	public string Image { get; set; }

	/// 小兵所在的格子(1起)
	public List<byte> Position { get; set; }

	/// 原地攻击, 不移动
	public bool IsHold { get; set; }

	public byte Audio { get; set; }

	public byte AudioSkill { get; set; }
}
