/*
 * Wraps one CDTimeResponse as a cache update item that always reports the CD update type.
 */
using com.think.data.cache;
using com.think.messages;

/// <summary>缓存中的一个CD时间</summary>
public class CDTimeItem : IUpdateItem
{
	public CDTimeItem(CDTimeResponse response)
	{
		Response = response;
	}

	public CDTimeResponse Response { get; set; }

	public UpdateItemType GetUpdateItemType()
	{
		return UpdateItemType.CD;
	}
}
