/// <summary>UIDefinition 界面id</summary>
public static class UIDefinition {
	/// <summary>
	/// A screen id kept as a named constant instead of its bare number.
	/// </summary>
	public const int DUNGEON_MAP = 60220;
}
