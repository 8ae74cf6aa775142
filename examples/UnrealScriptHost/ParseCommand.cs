using System;
using System.IO;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Shell;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptPackage;

namespace UnrealScriptHost
{
	/// <summary>
	/// parse &lt;project.udkproj&gt;: opens the project in the solution; the package's listener then
	/// has the language service parse every .uc file of the project into its code model (on the
	/// service's parse thread). Prints the status bar, the error list and the classes in the model.
	/// Under Mono the first syntax error stops the parse at the error list (Tasks.Add needs WPF):
	/// the error is in the list, and the files after it stay out of the model.
	/// </summary>
	public static class ParseCommand
	{
		public static int Run(string[] args)
		{
			var host = new PackageHost();
			host.Site.Statusbar.Echo = Console.Out;
			host.Open(args[1]);
			host.WaitForParse();

			Console.WriteLine("Error list:");
			foreach (TaskListItem task in host.UnrealScript.ErrorListProvider.Tasks)
				Console.WriteLine("  " + task.Document + "(" + (task.Line + 1) + "): " + task.Text);

			Console.WriteLine("Classes in the code model:");
			var scope = host.Scope(ParseReason.QuickInfo, PackageHost.View(args[1]), 0, 0);
			foreach (CompileUnit unit in scope.CodeNavigator.GetAllClasses(null))
				Console.WriteLine("  " + ((ClassKindDeclaration)unit.CodeDeclaration).Name.Name + " (" + Path.GetFileName(unit.GetFileNameFromTag()) + ")");
			return 0;
		}
	}
}
