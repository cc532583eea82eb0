// The game's start: builds the first scene and runs the frame loop on real time, with a text console on stdin/stdout
// standing in for the screen and the touch input (see Host.Do for the commands).
using System;
using System.Collections.Concurrent;
using System.Threading;

public static class Program
{
	public static void Main(string[] args)
	{
		BlockingCollection<string> lines = new BlockingCollection<string>();
		Thread reader = new Thread(() =>
		{
			string l;
			while ((l = Console.ReadLine()) != null) lines.Add(l);
			lines.CompleteAdding();
		});
		reader.IsBackground = true;
		reader.Start();
		Host.Start();
		Console.WriteLine("commands: show | wait N | <Class> <handler> [int] | <Class> <input> <text> | quit");
		while (!UnityEngine.Application.HasQuit)
		{
			string line;
			if (lines.TryTake(out line, (int)(Host.FrameSeconds * 1000)))
			{
				if (line.Trim() == "quit") break;
				Console.Write(Host.Do(line));
			}
			else if (lines.IsCompleted) break;
			Host.Wait(Host.FrameSeconds);
		}
	}
}
