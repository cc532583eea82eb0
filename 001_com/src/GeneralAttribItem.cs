/*
 * A cache update item that always reports the general-attribute type and carries a general id with
 * a list of property names.
 */
using System.Collections.Generic;
using com.think.data.cache;

/// <summary>武将属性提升的提示: 武将和提升的属性名</summary>
public class GeneralAttribItem : IUpdateItem
{
	public int GeneralId { get; set; }

	public List<string> propertyName { get; set; }

	public UpdateItemType GetUpdateItemType()
	{
		return UpdateItemType.GENERALATTRIBUTE;
	}
}
