/// <summary>副本事件请求的类型</summary>
public enum DungeonEventType
{
	/// 掷骰子/猜拳的奖励
	DICE_REWARD = 5
}
