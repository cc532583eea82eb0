/// <summary>每秒更新一次</summary>
public interface ISecondUpdate {
	/// <summary>
	/// Takes no arguments; implementers read whatever state they refresh themselves.
	/// </summary>
	void OnUpdate();
}
