/// <summary>货币：元宝、铜钱、军功</summary>
public enum MoneyType {
	/// <summary>
	/// As the first member, Gold is the enum's default value, 0.
	/// </summary>
	Gold,
	Money,
	Exploit
}
