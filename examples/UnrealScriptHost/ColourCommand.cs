using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;
using VsHost;

namespace UnrealScriptHost
{
	/// <summary>
	/// colour &lt;file.uc|file.ini&gt;: colours the file line by line as the editor does: the language
	/// service of the file's extension gives the buffer's colorizer, whose ColorizeLine gets each
	/// line's text and the state the line before left. Prints each line's runs of one colour (blank
	/// runs left out) with the name of their colourable item.
	/// </summary>
	public static class ColourCommand
	{
		public static int Run(string[] args)
		{
			string file = Path.GetFullPath(args[1]);
			var host = new PackageHost();
			LanguageService service = file.EndsWith(".ini", StringComparison.OrdinalIgnoreCase) ? (LanguageService)host.Ini : host.UnrealScript;
			var buffer = TextBuffer.Open(file);
			List<uint[]> colours = PackageHost.Colorize(service, buffer);
			for (int line = 0; line < colours.Count; line++)
				Console.WriteLine((line + 1).ToString().PadLeft(4) + "  " + string.Join(" ", Runs(service, buffer[line], colours[line])));
			return 0;
		}

		private static IEnumerable<string> Runs(LanguageService service, string text, uint[] attributes)
		{
			for (int start = 0, end; start < text.Length; start = end)
			{
				for (end = start + 1; end < text.Length && attributes[end] == attributes[start]; end++)
				{
				}
				string run = text.Substring(start, end - start);
				if (run.Trim().Length > 0)
					yield return run.Trim() + "{" + Name(service, attributes[start]) + "}";
			}
		}

		private static string Name(LanguageService service, uint colour)
		{
			IVsColorableItem item;
			string name;
			// The high byte holds flags (such as HUMAN_TEXT_ATTR on comments and strings).
			if (service.GetColorableItem((int)(colour & 0xFFFFFF), out item) != 0 || item.GetDisplayName(out name) != 0)
				return colour.ToString();
			return name.Substring(name.LastIndexOf(" - ", StringComparison.Ordinal) + 3);
		}
	}
}
