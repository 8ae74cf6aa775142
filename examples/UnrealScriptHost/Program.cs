using System;

namespace UnrealScriptHost
{
	/// <summary>
	/// Plays Visual Studio's part for the project's jobs, one command per job.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			switch (args.Length > 0 ? args[0] : string.Empty)
			{
				case "debug":
					return DebugCommand.Run(args);
				default:
					Console.WriteLine("Usage: UnrealScriptHost.exe <command> [arguments]");
					Console.WriteLine("  debug [<source folder>]   a debug session of the sample game, stopping at a breakpoint");
					return 2;
			}
		}
	}
}
