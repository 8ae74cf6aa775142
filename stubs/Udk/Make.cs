// Stand-in for the game engine's script compiler ("udk.com make [-debug] [-full]"): it parses every .uc
// file under <root>\Development\Src (the engine's layout, two folders above this program) with the
// project's own parser, package folder by package folder, and prints the syntax errors in the engine's
// output format; the exit code is 1 when there are any, else 0. It writes no compiled packages, so
// every make compiles everything, with or without -full.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MisaBex.UnrealScriptParser;

namespace Udk
{
	public static class Make
	{
		// Parser messages end in " Start: Ln <line>, Col <column> (<position>) - End: ...".
		private static readonly Regex position = new Regex(@"\sStart:\sLn\s(\d+)");

		public static int Run(string[] args)
		{
			bool debug = args.Contains("-debug", StringComparer.OrdinalIgnoreCase);
			bool full = args.Contains("-full", StringComparer.OrdinalIgnoreCase);
			string binaries = AppDomain.CurrentDomain.BaseDirectory;
			string sourceFolder = Path.GetFullPath(Path.Combine(binaries, "..", "..", "Development", "Src"));

			Console.WriteLine("Init: Command line: make" + (debug ? " -debug" : string.Empty) + (full ? " -full" : string.Empty));
			Console.WriteLine("Init: Source folder: " + sourceFolder);
			if (!Directory.Exists(sourceFolder))
			{
				Console.WriteLine("Error, source folder not found: " + sourceFolder);
				return 1;
			}

			var errors = new List<string>();
			foreach (string package in Directory.GetDirectories(sourceFolder).OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
			{
				Console.WriteLine("--------------------" + Path.GetFileName(package) + " - " + (debug ? "Debug" : "Release") + "--------------------");
				Console.WriteLine("Analyzing...");
				foreach (string file in Directory.GetFiles(package, "*.uc", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
				{
					foreach (string error in ParseFile(file))
					{
						Console.WriteLine(error);
						errors.Add(error);
					}
				}
			}

			Console.WriteLine();
			Console.WriteLine("Warning/Error Summary");
			Console.WriteLine("---------------------");
			foreach (string error in errors)
				Console.WriteLine(error);
			Console.WriteLine();
			Console.WriteLine((errors.Count == 0 ? "Success" : "Failure") + " - " + errors.Count + " error(s), 0 warning(s)");
			return errors.Count == 0 ? 0 : 1;
		}

		/// <summary>
		/// The syntax errors of one file as "file(line) : Error, message" lines.
		/// </summary>
		private static IEnumerable<string> ParseFile(string file)
		{
			var result = new List<string>();
			using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read))
			{
				var scanner = new Scanner(stream);
				var parser = new Parser(scanner);
				parser.Parse();
				foreach (string message in scanner.Errors.Concat(scanner.SyntaxErrors))
				{
					Match match = position.Match(message);
					string text = match.Success ? message.Substring(0, match.Index) : message;
					result.Add(file + (match.Success ? "(" + match.Groups[1].Value + ")" : string.Empty) + " : Error, " + text);
				}
			}
			return result;
		}
	}
}
