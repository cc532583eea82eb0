/// <summary>副本流程请求(DungeonRequest.Type)</summary>
public enum DungeonflowType
{
	/// 事件失败, 武将回到副本
	BACK_DUNGEON_GENEAL = 4
}
