/*
 * Hooks solution events so that, after each project opens, the UnrealScript language service is
 * asked to start a parse.
 */
using System;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Project;
using Microsoft.VisualStudio.Shell.Interop;
using MisaBex.UnrealScriptPackage.LanguageService;

namespace MisaBex.UnrealScriptPackage.Project
{
	[System.CLSCompliant(false)]
	public class UnrealScriptSolutionListenerForProjectOpen : SolutionListener
	{
		public UnrealScriptSolutionListenerForProjectOpen(IServiceProvider serviceProvider) : base(serviceProvider)
		{

		}

		public override int OnAfterOpenProject(IVsHierarchy hierarchy, int added)
		{
			var scriptLanguageService = base.ServiceProvider.GetService(typeof(UnrealScriptLanguageService)) as UnrealScriptLanguageService;

			// The service comes from the package's service provider; if the lookup finds none,
			// nothing is parsed.
			if (scriptLanguageService != null)
			{
				scriptLanguageService.BeginParse(new ParseRequest(false), null);
			}

			// The open is reported as successful whether or not a parse was started.
			return VSConstants.S_OK;
		}
	}
}
