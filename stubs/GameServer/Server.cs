// Plain stand-in for the game's server: accepts the client on 127.0.0.1, reads its frames and hands each request
// to the Handle(Session, <request type>) method written for it (one partial file per group of jobs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Thrift.Protocol;
using com.think.data.protocol;

namespace GameServer
{
	public class Session
	{
		public TcpClient Client;
		public Stream Stream;
		public Account Account;
		public Player Player;
	}

	public partial class Server
	{
		public readonly State State;
		public bool Verbose;
		private TcpListener listener;
		private readonly List<Session> sessions = new List<Session>();
		private readonly List<(byte Type, TBase Message)> received = new List<(byte, TBase)>();
		private readonly Dictionary<Type, MethodInfo> handlers = new Dictionary<Type, MethodInfo>();

		public Server(string seed = null)
		{
			ProtocolManager.instance.Init();
			State = State.Load(seed ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
			foreach (MethodInfo m in typeof(Server).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance))
			{
				if (m.Name == "Handle") handlers[m.GetParameters()[1].ParameterType] = m;
			}
		}

		/// Every request read so far, in order: its wire number and the message.
		public (byte Type, TBase Message)[] Received
		{
			get { lock (received) return received.ToArray(); }
		}

		/// Listens on 127.0.0.1; port 0 takes a free one. Returns the bound port.
		public int Start(int port)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(Accept) { IsBackground = true }.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		public void Stop()
		{
			listener.Stop();
			lock (sessions) foreach (Session s in sessions) s.Client.Close();
		}

		private void Accept()
		{
			try
			{
				while (true)
				{
					TcpClient c = listener.AcceptTcpClient();
					Session s = new Session { Client = c, Stream = c.GetStream() };
					lock (sessions) sessions.Add(s);
					new Thread(() => Serve(s)) { IsBackground = true }.Start();
				}
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
		}

		private void Serve(Session s)
		{
			byte type;
			byte[] body;
			try
			{
				while (ProtocolManager.ReadFrame(s.Stream, out type, out body))
				{
					Type t = ProtocolManager.instance.GetRequestClass(type);
					if (t == null) continue;
					TBase req = ProtocolManager.Unpack(t, body);
					lock (received) received.Add((type, req));
					if (Verbose) Console.WriteLine("<- " + t.Name);
					MethodInfo h;
					if (handlers.TryGetValue(t, out h)) lock (State) h.Invoke(this, new object[] { s, req });
				}
			}
			catch (Exception e)
			{
				if (!(e is IOException || e is ObjectDisposedException)) Console.Error.WriteLine(e);
			}
			lock (sessions) sessions.Remove(s);
			s.Client.Close();
		}

		/// Answers one session; type -1 = the message's own number in ProtocolManager.Responses.
		private void Send(Session s, TBase msg, int type = -1)
		{
			byte[] f = ProtocolManager.Pack(type < 0 ? ProtocolManager.instance.GetResponseTypeId(msg.GetType()) : type, msg);
			lock (s) s.Stream.Write(f, 0, f.Length);
			if (Verbose) Console.WriteLine("-> " + msg.GetType().Name);
		}

		/// Sends to every session that is in the game (for chat, notices, and tests).
		public void Push(TBase msg, int type = -1)
		{
			Session[] all;
			lock (sessions) all = sessions.ToArray();
			foreach (Session s in all)
			{
				try { if (s.Player != null) Send(s, msg, type); } catch (IOException) { }
			}
		}

		/// The client's error path: a tip on the screen.
		private void Hint(Session s, string text)
		{
			Send(s, new com.think.messages.UIHintResponse { WarningContent = text });
		}
	}
}
