/// <summary>血战操作(BloodyBattleRequest.Type)</summary>
public enum BloodyBattleOp
{
	/// <summary>
	/// The only value defined; 2 is what the request carries as its type.
	/// </summary>
	BloodyBattleOp_EmbattleFighter = 2
}
