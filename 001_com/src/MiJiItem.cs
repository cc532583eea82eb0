/*
 * A data-only record with no logic. It holds a type, an id array, and separate lists of icon
 * names, names, instance ids, consumption values, level requirements and their names.
 */
using System.Collections.Generic;

/// <summary>绝艺配置(json/rule的miji)</summary>
public class MiJiItem
{
	public int miji_type { get; set; }

	/// 物品id
	public int[] ids { get; set; }

	public List<string> iconName { get; set; }

	public List<string> miji_name { get; set; }

	public List<int> miji_instanceID { get; set; }

	public List<float> miji_consume { get; set; }

	public string miji_resourse { get; set; }

	/// 使用所需通关数
	public List<int> miji_use_lv { get; set; }

	public List<string> miji_use_lv_name { get; set; }
}
