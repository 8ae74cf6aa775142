// Stand-in for the game engine's game session (udk.exe without "make"): it prints the arguments it
// was started with and ends; with -autodebug it first plays the game for the debugger (AutoDebug).
using System;
using System.IO;
using System.Linq;

namespace Udk
{
	public static class Game
	{
		public static int Run(string[] args)
		{
			Console.WriteLine("Game session started with arguments: " + string.Join(" ", args));
			if (args.Contains("-autodebug", StringComparer.OrdinalIgnoreCase))
				AutoDebug.Play(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoDebugScript.txt"));
			Console.WriteLine("Game session ended.");
			return 0;
		}
	}
}
