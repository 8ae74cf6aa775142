/*
 * Dispatches the command line to one command class: the first argument picks the class, whose Run
 * gets the whole argument array and returns the process's exit code. A missing or unknown command
 * prints the usage and exits with 2, which sets it apart from the 0 and 1 the shown commands
 * return.
 */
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
			// With no arguments the empty string falls to the default case, so the usage is shown
			// instead of an index error.
			switch (args.Length > 0 ? args[0] : string.Empty)
			{
				case "debug":
					// Each Run gets args with the command name still at index 0, so a command's
					// own arguments start at args[1].
					return DebugCommand.Run(args);
				case "colour":
					return ColourCommand.Run(args);
				case "parse":
					return ParseCommand.Run(args);
				case "navbar":
					return NavigationBarCommand.Run(args);
				case "goto":
					return GotoCommand.Run(args);
				case "quickinfo":
					return QuickInfoCommand.Run(args);
				case "complete":
					return CompleteCommand.Run(args);
				case "setup":
					return SetupCommand.Run(args);
				case "build":
					return BuildCommand.Run(args);
				case "start":
					return StartCommand.Run(args);
				case "properties":
					return PropertiesCommand.Run(args);
				default:
					// Each command converts these one-based positions itself; QuickInfoCommand
					// subtracts one from the line and column before asking the language service.
					Console.WriteLine("Usage: UnrealScriptHost.exe <command> [arguments] (lines and columns count from 1)");
					Console.WriteLine("  debug [<source folder>]   a debug session of the sample game, stopping at a breakpoint");
					Console.WriteLine("  colour <file.uc|file.ini>   the colours of each line");
					Console.WriteLine("  parse <project.udkproj>   the project's full parse: error list and classes of the code model");
					Console.WriteLine("  navbar <file.uc|file.ini> <line>   the navigation bar's entries with the caret on the line");
					Console.WriteLine("  goto <file.uc> <line> <column>   go to definition");
					Console.WriteLine("  quickinfo <file.uc> <line> <column>   the Quick Info tip");
					Console.WriteLine("  complete <file.uc> <line> <column>   Complete Word");
					Console.WriteLine("  setup <engine folder>   lay out the engine folder with the sample project, set UDKPath");
					Console.WriteLine("  build <project.udkproj> [Debug|Release] [build|rebuild]   build with the engine compiler");
					Console.WriteLine("  start <project.udkproj> [Debug|Release]   start the game without debugging");
					Console.WriteLine("  properties <project.udkproj>   the Debug property page in a window (needs a display)");
					return 2;
			}
		}
	}
}
