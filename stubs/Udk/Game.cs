// Stand-in for the game engine's game session (udk.exe without "make"): it prints the arguments it
// was started with and ends; with -autodebug it first plays the game for the debugger (AutoDebug).
// As the engine does, it logs the session to <root>\UDKGame\Logs\Launch.log (two folders above this
// program), where the command line can be read when nothing reads the game's output.
using System;
using System.IO;
using System.Linq;

namespace Udk
{
	public static class Game
	{
		public static int Run(string[] args)
		{
			string log = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "UDKGame", "Logs", "Launch.log"));
			Directory.CreateDirectory(Path.GetDirectoryName(log));
			File.WriteAllText(log, "Init: Command line: " + string.Join(" ", args) + System.Environment.NewLine);
			Console.WriteLine("Game session started with arguments: " + string.Join(" ", args));
			if (args.Contains("-autodebug", StringComparer.OrdinalIgnoreCase))
				AutoDebug.Play(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoDebugScript.txt"));
			Console.WriteLine("Game session ended.");
			File.AppendAllText(log, "Exit: Game session ended." + System.Environment.NewLine);
			return 0;
		}
	}
}
