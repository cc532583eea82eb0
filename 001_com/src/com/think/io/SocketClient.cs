/*
 * Connect blocks the caller for up to connectTimeout ms and then starts a background reader for
 * that connection. Send reconnects on demand and records the time of the first unanswered send;
 * any received frame clears that time. Failures on the reader or on send only set flags.
 * checkTimeout, polled by the caller, turns a loss into Disconnect plus NS_StopTick and NS_Reset,
 * and turns a reply missing for more than receiveTimeout seconds into NS_TimeOutReceive.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using com.think.data.protocol;
using com.think.url;

namespace com.think.io
{
	/// <summary>
	/// TCP client to the game server. Frames both ways: 4-byte big-endian length of the rest, 1 byte message type,
	/// the Thrift binary body. A reader thread puts the decoded responses into QueueCache; the state is told to
	/// NsNotify on the main thread (on connect, send and checkTimeout).
	/// </summary>
	public class SocketClient
	{
		public static readonly SocketClient instance = new SocketClient();

		/// <summary>
		/// Milliseconds to wait for the TCP connect.
		/// </summary>
		public int connectTimeout = 5000;
		/// <summary>
		/// Seconds, compared against Time.time in checkTimeout.
		/// </summary>
		public float receiveTimeout = 30f;

		public bool IsDebug { get; set; }

		public INetStateNotify NsNotify { get; set; }

		private TcpClient client;
		private NetworkStream stream;
		/// <summary>
		/// Marked volatile because the reader thread writes these flags and the calling thread
		/// reads them.
		/// </summary>
		private volatile bool connected;
		private volatile bool lost;
		private string ip;
		private int port;
		/// <summary>
		/// Time.time of the first send still waiting for any reply; -1 means nothing is pending.
		/// </summary>
		private float waitSince = -1f;

		public bool IsConnected
		{
			get { return connected; }
		}

		public void Connect()
		{
			Connect(URLSelector.instance.Current.LoginServerIp, URLSelector.instance.Current.LoginServerPort);
		}

		public void Connect(string ip, int port)
		{
			// The old connection is dropped first, so its reader no longer matches stream and
			// cannot mark the new connection lost.
			Disconnect();
			this.ip = ip;
			this.port = port;
			TcpClient c = new TcpClient();
			try
			{
				// Wait returns false after connectTimeout ms; the socket is closed, the timeout is
				// reported and connected stays false. A refused or unresolved host throws out of
				// Wait into the catch below.
				if (!c.ConnectAsync(ip, port).Wait(connectTimeout))
				{
					c.Close();
					if (NsNotify != null) NsNotify.NS_TimeOutConnect();
					return;
				}
			}
			catch (Exception e)
			{
				if (IsDebug) Debug.Log("connect " + ip + ":" + port + " " + e.Message);
				c.Close();
				if (NsNotify != null) NsNotify.NS_ErrorConnect();
				return;
			}
			client = c;
			stream = c.GetStream();
			connected = true;
			lost = false;
			waitSince = -1f;
			// One background thread per connection, given its own stream so it can later tell
			// whether it is still current.
			Thread reader = new Thread(Read);
			reader.IsBackground = true;
			reader.Start(stream);
			if (NsNotify != null) NsNotify.NS_StartTick();
		}

		public void Send(RequestWrapper rw)
		{
			if (!connected)
			{
				// Reconnects to the last address, or to the login server from URLSelector if no
				// address was ever set; if that attempt fails, the request is dropped.
				if (ip != null) Connect(ip, port); else Connect();
				if (!connected) return;
			}
			byte[] frame = ProtocolManager.Pack(rw.requestType, rw.request);
			try
			{
				// The lock keeps frames from different callers from interleaving on the shared
				// stream.
				lock (this) stream.Write(frame, 0, frame.Length);
				// Only the first unanswered send starts the clock. For example, sends at 10 s and
				// 20 s with no reply time out once Time.time passes 40 s with the 30 s default.
				if (waitSince < 0f) waitSince = Time.time;
			}
			catch (Exception)
			{
				Lose();
				if (NsNotify != null) NsNotify.NS_ErrorSend();
			}
		}

		private void Read(object o)
		{
			NetworkStream s = (NetworkStream)o;
			byte type;
			byte[] body;
			try
			{
				// Loops until ReadFrame returns false or throws. Every frame, known or not, counts
				// as a reply and clears the wait clock.
				while (ProtocolManager.ReadFrame(s, out type, out body))
				{
					waitSince = -1f;
					Type t = ProtocolManager.instance.GetResponseType(type);
					// Type bytes with no known response class are skipped, not queued.
					if (t == null) continue;
					QueueCache.instance.AddResponse(new ResponseWrapper(type, ProtocolManager.Unpack(t, body)));
					if (IsDebug) Debug.Log("received " + type + " " + t.Name);
				}
			}
			catch (Exception e)
			{
				if (IsDebug) Debug.Log("read " + e.Message);
			}
			// Only the reader of the current stream flags a loss; a reader ended because
			// Disconnect replaced its stream stays silent.
			if (s == stream) Lose();
		}

		private void Lose()
		{
			// Only flags the loss; checkTimeout does the disconnect and the notification.
			connected = false;
			lost = true;
		}

		/// <summary>Called on the main thread every few seconds: reports a lost connection or an unanswered request.</summary>
		public void checkTimeout()
		{
			// A loss takes priority over a receive timeout, and clearing lost makes it reported
			// once.
			if (lost)
			{
				lost = false;
				Disconnect();
				if (NsNotify != null)
				{
					NsNotify.NS_StopTick();
					NsNotify.NS_Reset();
				}
			}
			else if (connected && waitSince >= 0f && Time.time - waitSince > receiveTimeout)
			{
				// Resetting the clock gives one NS_TimeOutReceive per silent stretch until the
				// next send starts it again.
				waitSince = -1f;
				if (NsNotify != null) NsNotify.NS_TimeOutReceive();
			}
		}

		public void Disconnect()
		{
			// stream is nulled before closing so the reader of the old stream sees itself as
			// stale.
			NetworkStream s = stream;
			stream = null;
			connected = false;
			if (client != null) client.Close();
			client = null;
			if (s != null) s.Dispose();
		}
	}
}
