using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One run of the game as a player starts it: the server stand-in in-process on a free loopback port, fresh
// PlayerPrefs, and the start's scenes driven frame by frame through the start's console. The game is loaded
// afresh into its own assembly context each time, as a new process would start it, since its statics live
// as long as the process.
public sealed class Game : IDisposable
{
	/// <summary>
	/// Assemblies loaded afresh for each game. Every other assembly, including the server's,
	/// resolves from the default context and is shared.
	/// </summary>
	static readonly string[] Own = { "Start", "com", "UnityEngine", "NGUI", "LitJson", "comthinkmessages", "Thrift" };

	sealed class Process : AssemblyLoadContext
	{
		/// <summary>
		/// The context is collectible, so Unload can drop the game's statics.
		/// </summary>
		public Process() : base(true) { }

		protected override Assembly Load(AssemblyName name)
		{
			// Returning null leaves the name to the default context.
			return Own.Contains(name.Name) ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
		}
	}

	public readonly GameServer.Server Server;
	readonly string prefs, port;
	Process process;
	Type host;

	// on: another game whose server this one shares (a second player); notices: keep the seed's server notice and
	// system message, which entering shows and which hold back every tip until the notice has passed and the message is closed
	public Game(string prefsFile = null, Game on = null, bool notices = false)
	{
		Server = on != null ? on.Server : new GameServer.Server();
		// Unless notices are kept, only chat of type 1 stays, so the notice and message don't hold
		// back tips. A shared server keeps what the first game set.
		if (on == null && !notices) Server.State.Chat.RemoveAll(c => c.ChatType != 1);
		// Port 0 lets the system pick a free port, and Start returns the one taken.
		port = on != null ? on.port : Server.Start(0).ToString();
		prefs = prefsFile ?? Path.Combine(Path.GetTempPath(), "tk-prefs-" + Guid.NewGuid() + ".txt");
		// These variables are process-wide and are read by the game at start. They are set before
		// Restart, and tests never run in parallel.
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
		Environment.SetEnvironmentVariable("UNITY_RESOURCES", Resources());
		Environment.SetEnvironmentVariable("TK_SERVER_PORT", port);
		Restart();
	}

	static string Resources([CallerFilePath] string here = "")
	{
		// The caller path is this file, so two levels up is the folder above tests, which holds
		// 001_com.
		return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(here)), "001_com", "Resources");
	}

	// Quits the game and starts it again on the same device (PlayerPrefs) and server.
	public void Restart()
	{
		Quit();
		process = new Process();
		host = process.LoadFromAssemblyName(new AssemblyName("Start")).GetType("Host");
		Call("Start");
	}

	object Call(string method, params object[] args)
	{
		// The game's own exception is rethrown so the test fails with it rather than with the
		// reflection wrapper.
		try { return host.GetMethod(method).Invoke(null, args); }
		catch (TargetInvocationException e) { throw e.InnerException; }
	}

	public void Wait(float seconds) { Call("Wait", seconds); }
	public bool HasQuit => (bool)process.LoadFromAssemblyName(new AssemblyName("UnityEngine")).GetType("UnityEngine.Application").GetProperty("HasQuit").GetValue(null);
	public string Show() { return (string)Call("Show"); }

	// Console lines as a player types them; each must be taken, then half a second passes with no script's exception.
	public void Do(params string[] lines)
	{
		foreach (string line in lines)
		{
			// An empty answer means the line was taken; any other text is the reason shown.
			Assert.Equal("", (string)Call("Do", line));
			Wait(0.5f);
			// Errors is read from this game's own UnityEngine load, not from the default context.
			Assert.Empty((System.Collections.IList)process.LoadFromAssemblyName(new AssemblyName("UnityEngine")).GetType("UnityEngine.Engine").GetField("Errors").GetValue(null));
		}
	}

	public T[] Received<T>() { return Server.Received.Select(r => r.Message).OfType<T>().ToArray(); }

	// Up to the login screen, as a new player who skips the intro.
	public void ToLogin()
	{
		Wait(4);
		Do("GuideMovieView OnSkip");
		Wait(1);
	}

	// Logged in with a seeded account that has a character on server 1, and entered the map scene.
	public void EnterGame(string user = "test")
	{
		ToLogin();
		Do("FastGameScript OnToLogin 1", "StartGameScript inputUserName " + user, "StartGameScript inputPassWord 123456", "StartGameScript OnLogin");
		Wait(1);
		Do("ServerScript OnToGame");
		Wait(2);
	}

	void Quit()
	{
		if (process == null) return;
		// SocketClient lives in one of Start's references; the first assembly that has it is used.
		Type socket = host.Assembly.GetReferencedAssemblies().Select(process.LoadFromAssemblyName)
			.Select(a => a.GetType("com.think.io.SocketClient")).First(t => t != null);
		object client = socket.GetField("instance").GetValue(null);
		// The socket is closed and the engine reset before unloading, so no connection is left
		// open from unloaded code.
		socket.GetMethod("Disconnect").Invoke(client, null);
		process.LoadFromAssemblyName(new AssemblyName("UnityEngine")).GetType("UnityEngine.Engine").GetMethod("Reset").Invoke(null, null);
		process.Unload();
		process = null;
	}

	public void Dispose()
	{
		Quit();
		Server.Stop();
		File.Delete(prefs);
	}
}
