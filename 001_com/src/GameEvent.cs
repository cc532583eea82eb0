/// <summary>
/// Event ids are plain static ints grouped by range: 20000 none, 29998/29999 dialog results, 300xx
/// culture settings, 301xx city and barracks.
/// </summary>
public class GameEvent {
	
	public const string EventBackName = "OnEventBack";
	
	/// <summary>
	/// 用于返回无效状态
	/// </summary>
	public static int Event_NONE = 20000;
	
	public static int Event_OK = 29998;
	
	public static int Event_CANCEL = 29999;
	
	/// <summary>
	/// Cultrue 声音设置的 event id
	/// </summary>
	public static int Event_Cultrue = 30000;
	/// <summary>
	/// Cultrue 保存
	/// </summary>
	public static int Event_Cultrue_SAVE = 30001;
	
	/// <summary>
	/// Cultrue 取消
	/// </summary>
	public static int Event_Cultrue_CANCEL = 30002;
	#region City
	public static int Event_City_Collection = 30100;
	public static int Event_City_Internal_Affairs = 30101;
	public static int Event_City_Military = 30102;
	public static int Event_City_Office = 30103;
	#endregion
	
	#region Barracks
	
	/// <summary>
	/// 征募
	/// </summary>
	public static int Event_Barracks_Conscription = 30104;
	
	/// <summary>
	/// 议兵
	/// </summary>
	public static int Event_Barracks_YiBing = 30105;
	
	#endregion
	/// <summary>
	/// 锤炼
	/// </summary>
	public static int Event_Garin = 30106;
}
