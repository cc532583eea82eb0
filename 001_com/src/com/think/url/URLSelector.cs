using System;

namespace com.think.url
{
	/// <summary>
	/// The login server's address, a setting: this machine (127.0.0.1) and the port of the server,
	/// 9090 unless the environment variable TK_SERVER_PORT or LoginServerPort says otherwise.
	/// </summary>
	public class URLSelector
	{
		public static readonly URLSelector instance = new URLSelector();

		public const string PORT_VARIABLE = "TK_SERVER_PORT";
		public const int DEFAULT_PORT = 9090;

		private int port;

		public string LoginServerIp
		{
			get { return "127.0.0.1"; }
		}

		public int LoginServerPort
		{
			get
			{
				// Zero marks the port as unread, so setting 0 makes the next read consult the
				// environment again.
				if (port == 0)
				{
					int p;
					// Unset, non-numeric, zero or negative values give 9090.
					port = int.TryParse(Environment.GetEnvironmentVariable(PORT_VARIABLE), out p) && p > 0 ? p : DEFAULT_PORT;
				}
				return port;
			}
			set { port = value; }
		}

		/// <summary>The address in use; there is one setting, so it is this one.</summary>
		public URLSelector Current
		{
			get { return this; }
		}
	}
}
