using System;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using VsHost;

namespace UnrealScriptHost
{
	/// <summary>
	/// build &lt;project.udkproj&gt; [Debug|Release] [build|rebuild]: opens the project and builds the
	/// configuration as the build manager does: it asks the configuration for its buildable
	/// configuration, advises it of a build status callback and starts the build with the Build
	/// pane, which shows the engine compiler's output (udk.com make, found through UDKPath). Prints
	/// the result and the error list. Under Mono an error line of the compiler stops at the error
	/// list (Tasks.Add needs WPF), on the thread that reads the compiler's output: the host's
	/// configuration keeps the host running past it (legacyUnhandledExceptionPolicy) and the error
	/// is in the list, but the rest of the output never arrives, so the build does not end.
	/// </summary>
	public static class BuildCommand
	{
		public static int Run(string[] args)
		{
			string config = args.Length > 2 ? args[2] : "Debug";
			bool rebuild = args.Length > 3 && args[3] == "rebuild";
			var host = new PackageHost();
			var project = host.Open(args[1]);

			IVsCfg cfg;
			IVsBuildableProjectCfg buildable;
			uint cookie;
			var callback = new BuildStatusCallback();
			ErrorHandler.ThrowOnFailure(project.ConfigProvider.GetCfgOfName(config, "Win32", out cfg));
			ErrorHandler.ThrowOnFailure(((IVsProjectCfg)cfg).get_BuildableProjectCfg(out buildable));
			ErrorHandler.ThrowOnFailure(buildable.AdviseBuildStatusCallback(callback, out cookie));
			Console.WriteLine("Build pane:");
			ErrorHandler.ThrowOnFailure(buildable.StartBuild(new OutputPane(Console.Out), rebuild ? 1u : 0u));
			bool ended = callback.WaitForEnd(30000);
			Console.WriteLine(ended ? "Build " + (callback.Succeeded == true ? "succeeded" : "failed") : "The build did not end.");
			Console.WriteLine("Error list:");
			foreach (TaskListItem task in project.ErrorListProvider.Tasks)
				Console.WriteLine("  " + task.Document + "(" + (task.Line + 1) + "): " + ((ErrorTask)task).ErrorCategory + ", " + task.Text);
			return ended && callback.Succeeded == true ? 0 : 1;
		}
	}
}
