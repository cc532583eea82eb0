// Stand-in for the Thrift C# runtime's Thrift.Protocol.TBase: what every generated message implements.
namespace Thrift.Protocol
{
	public interface TBase
	{
		void Read(TProtocol iprot);
		void Write(TProtocol oprot);
	}
}
