// Stand-in for the Thrift C# runtime's Thrift.Protocol.TStruct (a struct header).
namespace Thrift.Protocol
{
	public struct TStruct
	{
		public TStruct(string name) { Name = name; }
		public string Name { get; set; }
	}
}
