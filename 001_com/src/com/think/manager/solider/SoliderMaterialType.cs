/*
 * Two-value enum; with default numbering Body is 0 and Weapon is 1.
 */
namespace com.think.manager.solider
{
	/// <summary>小兵模型材质的用途</summary>
	public enum SoliderMaterialType
	{
		Body,
		Weapon
	}
}
