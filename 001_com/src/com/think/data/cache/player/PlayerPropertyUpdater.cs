/*
 * The value is passed as object, so a receiver casts it according to the property.
 */
namespace com.think.data.cache.player
{
	/// <summary>玩家属性变化的接收者</summary>
	public interface PlayerPropertyUpdater
	{
		void UpdatePlayerProperty(Property p, object value);
	}
}
