// Stands in for Unity's Network: only the local player's address.
namespace UnityEngine;

public static class Network
{
	public static NetworkPlayer player => new NetworkPlayer();
}
