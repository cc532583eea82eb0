/// <summary>兵种(GeneralResponse.Soldiers_type)</summary>
public static class SoldiderType
{
	/// 盾兵
	public const byte SHIELD = 5;

	/// 高级盾兵
	public const byte UPSHIELD = 6;
}
