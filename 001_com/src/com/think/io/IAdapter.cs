/*
 * Declares one member, adapterTBase, which takes a message type as a byte.
 */
namespace com.think.io
{
	public interface IAdapter
	{
		void adapterTBase(byte msgType);
	}
}
