// Stands in for Unity's NetworkPlayer: this machine.
namespace UnityEngine;

public struct NetworkPlayer
{
	/// <summary>
	/// A fixed loopback address here; Unity reports this machine's network address.
	/// </summary>
	public string ipAddress => "127.0.0.1";
}
