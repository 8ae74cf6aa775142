/*
 * Starts the game executable with the project's extra command-line arguments, and adds -autodebug
 * unless the launch is without debugging.
 */
using System.IO;
using Microsoft.VisualStudio.Project;

namespace MisaBex.UnrealScriptPackage.Project.Helpers
{
	public class StartProgramProcessHelper : ProcessHelperBase
	{
		private uint grfLaunch;
		private ProjectNode projectNode;

		public StartProgramProcessHelper(uint grfLaunch)
		{
			this.grfLaunch = grfLaunch;
		}

		public StartProgramProcessHelper(uint grfLaunch, ProjectNode projectNode) : this(grfLaunch)
		{
			this.projectNode = projectNode;
		}

		protected override string Arguments
		{
			get
			{
				string projectArguments = projectNode?.ProjectMgr.GetProjectProperty("AdditionalCommandLineArguments") ?? string.Empty;
				// Example: arguments "-log" give "-log -autodebug". With grfLaunch 4, the no-debug
				// launch, they give "-log ".
				return (projectArguments ?? string.Empty) + (string.IsNullOrEmpty(projectArguments) ? string.Empty : " ") + (grfLaunch == 4 ? string.Empty : "-autodebug");
			}
		}

		protected override string FileName { get { return Path.Combine(MisaBex.UnrealScriptPackage.Environment.Udk.GetExeFolder(), "udk.exe"); } }
	}
}
