using System;
using System.IO;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;

namespace UnrealScriptHost
{
	/// <summary>
	/// quickinfo &lt;file.uc&gt; &lt;line&gt; &lt;column&gt;: the Quick Info tip at the position (one-based).
	/// The file's project is opened and parsed, then the scope's GetDataTipText is asked, as the
	/// editor does on hover. It reads the token through the document's Source, which cannot be made
	/// here (its constructor needs WPF), so the rest is followed through the code: the navigator
	/// resolves the code model's element at the position and gives its quick info.
	/// </summary>
	public static class QuickInfoCommand
	{
		public static int Run(string[] args)
		{
			string file = Path.GetFullPath(args[1]);
			int line = int.Parse(args[2]) - 1, column = int.Parse(args[3]) - 1;
			var host = new PackageHost();
			host.Open(PackageHost.ProjectOf(file));
			host.WaitForParse();
			var view = PackageHost.View(file, line, column);
			var scope = host.Scope(ParseReason.QuickInfo, view, line, column);

			TextSpan span;
			string tip = scope.GetDataTipText(line, column, out span);
			Console.WriteLine("Scope's tip: " + (tip ?? "none (no Source for the document)"));

			var element = CodeNavigator.ResolveForNavigation(scope.CodeNavigator.CodeDomBuilder.FindClosedDomElementByLineColumn(file, line, column));
			if (element is FunctionParameter)
				element = ((FunctionParameter)element).Identifier;
			tip = element == null ? null : scope.CodeNavigator.QuickInfo(element);
			Console.WriteLine("Quick info: " + (tip == null ? "none" : tip.Length == 0 ? "(the definition has no comment above it)" : tip));
			return tip == null ? 1 : 0;
		}
	}
}
