/*
 * Runs the UDK command-line compiler as a child process for one build and reports the outcome to a
 * callback. The Arguments getter first compares the configuration with the one the previous build
 * stored in the per-user registry, and forces a full rebuild when they differ. Each output line
 * goes to the errors scanner, which adds parsed problems to the error list, and is then echoed to
 * the output pane. The base class raises the exit and output events. The result is reported on
 * exit or on a failed start, before the base class clears these fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualStudio.Project;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;

namespace MisaBex.UnrealScriptPackage.Project.Helpers
{
	public class BuildProcessHelper : ProcessHelperBase
	{
		private string config;
		private ErrorsScanner errorsScanner;
		private IVsOutputWindowPane output;
		private ProjectNode projectNode;
		private string target;
		private Action<MSBuildResult, string> uiThreadCallback;
		private uint vsopts;

		public BuildProcessHelper(ProjectNode projectNode, uint vsopts, string config, IVsOutputWindowPane output, string target, Action<MSBuildResult, string> uiThreadCallback, ErrorsScanner errorsWarningsSearcher)
		{
			this.projectNode = projectNode;
			this.vsopts = vsopts;
			this.config = config;
			this.output = output;
			this.target = target;
			this.uiThreadCallback = uiThreadCallback;
			this.errorsScanner = errorsWarningsSearcher;
		}

		protected override string Arguments
		{
			get
			{
				AdjustComilationSettings();
				// Example: config "Debug" with target "ReBuild" gives "make -debug -full", and
				// "Release" with a null target gives "make". AdjustComilationSettings runs first
				// because it can change target.
				return "make" + (config == "Debug" ? " -debug" : string.Empty) + ("ReBuild".Equals(target) ? " -full" : string.Empty);
			}
		}

		protected override string FileName { get { return Path.Combine(MisaBex.UnrealScriptPackage.Environment.Udk.GetExeFolder(), "udk.com"); } }

		protected override void OnClearExe()
		{
			base.OnClearExe();
			projectNode = null;
			config = null;
			uiThreadCallback = null;
		}

		protected override void OnClearOutput()
		{
			base.OnClearOutput();
			output = null;
			errorsScanner = null;
		}

		protected override void OnProcessExited(object sender, EventArgs e)
		{
			base.OnProcessExited(sender, e);
			OnResult((sender as Process).ExitCode == 0 ? MSBuildResult.Successful : MSBuildResult.Failed);
		}

		protected override void OnProcessOutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			base.OnProcessOutputDataReceived(sender, e);
			if (e.Data == null)
				return;

			errorsScanner.Process(e.Data, projectNode);
			output.OutputStringThreadSafe(e.Data);
			output.OutputStringThreadSafe(System.Environment.NewLine);
			output.FlushToTaskList();
		}

		/// <summary>
		/// The result is reported before the base call, because the base clears the callback and
		/// scanner through OnClearExe and OnClearOutput.
		/// </summary>
		protected override void OnStartException(Exception ex)
		{
			OnResult(MSBuildResult.Failed);
			base.OnStartException(ex);
		}

		private void AdjustComilationSettings()
		{
			try
			{
				using (var key = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32))
				using (var settingsKey = key.OpenSubKey(@"Software\Mr O. Duzhar", true))
				{
					if (settingsKey != null)
					{
						var lastConfig = string.Empty;
						var lastTarget = string.Empty;
						var value = settingsKey.GetValue("LastCompileConfig");
						if (value != null)
							lastConfig = value.ToString();
						value = settingsKey.GetValue("LastCompileTarget");
						if (value != null)
							lastTarget = value.ToString();
						// Switching configuration, for example from "Release" to "Debug", forces a
						// full build. The new config and target are then saved for the next
						// comparison.
						if (config != lastConfig)
							target = "ReBuild";
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Your installation is broken or you do not permission to your local registry. It is recommended to reinstall your Unreal Script IDE.",
							"Unreal Script IDE: Compilation...", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						return;
					}

					settingsKey.SetValue("LastCompileConfig", config ?? string.Empty);
					settingsKey.SetValue("LastCompileTarget", target ?? string.Empty);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Resetting the scanner leaves it idle for the next build. The target passed back may be
		/// the "ReBuild" set by AdjustComilationSettings.
		/// </summary>
		private void OnResult(MSBuildResult result)
		{
			errorsScanner.Clear();
			uiThreadCallback(result, target);
		}
	}
}
