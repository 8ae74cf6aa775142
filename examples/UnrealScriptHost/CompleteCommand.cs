using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.Package;
using MisaBex.UnrealScriptPackage.LanguageService.AutoComplete;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;

namespace UnrealScriptHost
{
	/// <summary>
	/// complete &lt;file.uc&gt; &lt;line&gt; &lt;column&gt;: Complete Word at the position (one-based). The
	/// file's project is opened and parsed, then the scope's declarations for CompleteWord are asked,
	/// as the editor does: they hold the snippets, keywords and global types that start with the
	/// word at the caret. The locals and the class's own members come through the document's Source,
	/// which cannot be made here (its constructor needs WPF), so they are followed through the code:
	/// the navigator adds them from the code model's element and class at the position.
	/// </summary>
	public static class CompleteCommand
	{
		public static int Run(string[] args)
		{
			string file = Path.GetFullPath(args[1]);
			int line = int.Parse(args[2]) - 1, column = int.Parse(args[3]) - 1;
			var host = new PackageHost();
			host.Open(PackageHost.ProjectOf(file));
			host.WaitForParse();
			var view = PackageHost.View(file, line, column);
			var scope = host.Scope(ParseReason.CompleteWord, view, line, column);

			var declarations = (AutoCompleteDeclarations)scope.GetDeclarations(view, line, column, new TokenInfo(), ParseReason.CompleteWord);
			List<string> listed = Names(declarations);
			Console.WriteLine("Scope's declarations: " + string.Join(" ", listed));

			var word = new Microsoft.VisualStudio.TextManager.Interop.TextSpan[1];
			string filter;
			view.GetWordExtent(line, column, 0, word);
			view.GetTextStream(word[0].iStartLine, word[0].iStartIndex, word[0].iEndLine, word[0].iEndIndex, out filter);
			CodeDomBuilder model = scope.CodeNavigator.CodeDomBuilder;
			var element = model.FindClosedDomElementByLineColumn(file, line, column);
			if (element != null)
				CodeNavigator.AddLocalVariables(scope, filter, element, ref declarations);
			scope.CodeNavigator.AddCompileUnitScope(filter, declarations, model.GetRootElementByFullFilePath(file), false, Modifiers.None);
			Console.WriteLine("Locals and class members for '" + filter + "': " + string.Join(" ", Names(declarations).Except(listed)));
			return 0;
		}

		private static List<string> Names(Declarations declarations)
		{
			return Enumerable.Range(0, declarations.GetCount()).Select(declarations.GetDisplayText).ToList();
		}
	}
}
