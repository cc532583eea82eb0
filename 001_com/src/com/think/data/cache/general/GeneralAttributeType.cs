/*
 * Extra general attributes; the first three values, 0 to 2, also index Potential.
 */
namespace com.think.data.cache.general
{
	/// <summary>武将的附加属性</summary>
	public enum GeneralAttributeType
	{
		powerPotential,
		skillPotential,
		magicPotential,
		exchangePrice,
		investitureName
	}
}
