// Plain stand-in for the game's server. `GameServer [port]`: listens on 127.0.0.1, on the port given, else the
// client's setting (environment variable TK_SERVER_PORT, else 9090).
using System;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port;
			if (args.Length == 0 || !int.TryParse(args[0], out port))
			{
				if (!int.TryParse(Environment.GetEnvironmentVariable("TK_SERVER_PORT"), out port) || port <= 0) port = 9090;
			}
			Server server = new Server { Verbose = true };
			Console.WriteLine("GameServer on 127.0.0.1:" + server.Start(port));
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
