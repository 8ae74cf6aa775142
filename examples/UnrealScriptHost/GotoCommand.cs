using System;
using System.IO;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;

namespace UnrealScriptHost
{
	/// <summary>
	/// goto &lt;file.uc&gt; &lt;line&gt; &lt;column&gt;: go to definition at the position (one-based). The
	/// file's project (the nearest .udkproj above it) is opened, which parses it into the code model;
	/// the language service's scope for a Goto request is then asked, as the editor's Go To
	/// Definition does. The scope finds the position through the document's Source, which cannot be
	/// made here (its constructor needs WPF), so the step after it is followed through the code: the
	/// navigator goes from the code model's element at the position, as it does for a document the
	/// Source has not indexed. Prints the target file, line and text.
	/// </summary>
	public static class GotoCommand
	{
		public static int Run(string[] args)
		{
			string file = Path.GetFullPath(args[1]);
			int line = int.Parse(args[2]) - 1, column = int.Parse(args[3]) - 1;
			var host = new PackageHost();
			host.Open(PackageHost.ProjectOf(file));
			host.WaitForParse();
			var view = PackageHost.View(file, line, column);
			var scope = host.Scope(ParseReason.Goto, view, line, column);

			TextSpan span;
			string target = scope.Goto(VSConstants.VSStd97CmdID.GotoDefn, view, line, column, out span);
			Console.WriteLine("Scope's Goto: " + (target ?? "none (no Source for the document)"));

			var element = scope.CodeNavigator.CodeDomBuilder.FindClosedDomElementByLineColumn(file, line, column);
			Console.WriteLine("Element at " + (line + 1) + ":" + (column + 1) + ": " + (element == null ? "none" : element.GetType().Name + " " + element));
			target = scope.CodeNavigator.Goto(element, CodeNavigator.NavigateTo.Definition, out span);
			if (target == null)
			{
				Console.WriteLine("Definition: not found");
				return 1;
			}
			Console.WriteLine("Definition: " + target + "(" + (span.iStartLine + 1) + "," + (span.iStartIndex + 1) + "): " + File.ReadAllLines(target)[span.iStartLine].Trim());
			return 0;
		}
	}
}
