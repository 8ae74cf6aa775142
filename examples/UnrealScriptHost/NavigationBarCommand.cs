using System;
using System.Collections;
using System.IO;
using Microsoft.VisualStudio.Package;

namespace UnrealScriptHost
{
	/// <summary>
	/// navbar &lt;file.uc|file.ini&gt; &lt;line&gt;: the navigation bar's entries with the caret on the
	/// line (one-based): the language service's drop-down helper is synchronised as the editor does,
	/// first when the file opens (caret on the first line), then at the line. Prints the types and
	/// members with their lines, the selected ones marked '*'. The INI bars read the document's
	/// Source, which cannot be made here (its constructor needs WPF): they stay empty.
	/// </summary>
	public static class NavigationBarCommand
	{
		public static int Run(string[] args)
		{
			string file = Path.GetFullPath(args[1]);
			int line = int.Parse(args[2]) - 1;
			var host = new PackageHost();
			LanguageService service = file.EndsWith(".ini", StringComparison.OrdinalIgnoreCase) ? (LanguageService)host.Ini : host.UnrealScript;
			var view = PackageHost.View(file);
			TypeAndMemberDropdownBars bars = service.CreateDropDownHelper(view);

			var types = new ArrayList();
			var members = new ArrayList();
			int selectedType = -1, selectedMember = -1;
			bars.OnSynchronizeDropdowns(service, view, 0, 0, types, members, ref selectedType, ref selectedMember);
			view.SetCaretPos(line, 0);
			bars.OnSynchronizeDropdowns(service, view, line, 0, types, members, ref selectedType, ref selectedMember);

			Console.WriteLine("Types:");
			Show(types, selectedType);
			Console.WriteLine("Members:");
			Show(members, selectedMember);
			return 0;
		}

		private static void Show(ArrayList entries, int selected)
		{
			for (int i = 0; i < entries.Count; i++)
			{
				var entry = (DropDownMember)entries[i];
				Console.WriteLine((i == selected ? "* " : "  ") + entry.Label + " (lines " + (entry.Span.iStartLine + 1) + "-" + (entry.Span.iEndLine + 1) + ")");
			}
		}
	}
}
