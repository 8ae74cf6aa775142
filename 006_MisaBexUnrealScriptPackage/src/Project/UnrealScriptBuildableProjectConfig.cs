/*
 * Connects a Visual Studio build request to the project's asynchronous UDK build and tells
 * registered listeners when it begins and ends. StartBuild prepares the configuration and picks
 * the target. Build asks the listeners whether to go on, then hands BuildAsync a callback that
 * reports the end when the compiler finishes.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Project;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using MisaBex.UnrealScriptPackage.ProjectFactory;

namespace MisaBex.UnrealScriptPackage.Project
{
	public class UnrealScriptBuildableProjectConfig : BuildableProjectConfig
	{
		private ProjectConfig config;
		/// <summary>
		/// Holds the listeners registered by AdviseBuildStatusCallback. The cookie it returns is
		/// the key for removal.
		/// </summary>
		private EventSinkCollection callbacks = new EventSinkCollection();

		public UnrealScriptBuildableProjectConfig(ProjectConfig config) : base(config)
		{
			this.config = config;
		}

		public override int AdviseBuildStatusCallback(IVsBuildStatusCallback callback, out uint cookie)
		{
			cookie = callbacks.Add(callback);
			return VSConstants.S_OK;
		}

		/// <summary>
		/// Takes the callback out of this class's list, where AdviseBuildStatusCallback put it.
		/// </summary>
		public override int UnadviseBuildStatusCallback(uint cookie)
		{
			callbacks.RemoveAt(cookie);
			return VSConstants.S_OK;
		}

		public override int StartBuild(IVsOutputWindowPane pane, uint options)
		{
			config.PrepareBuild(false);

			const uint VERB_BUILD = 1;

			// Options with the lowest bit set request "ReBuild", which the compiler run turns into
			// a full build. Otherwise the target is null.
			Build(options, pane, ((options & VERB_BUILD) != 0) ? "ReBuild" : null);
			return VSConstants.S_OK;
		}

		private void Build(uint options, IVsOutputWindowPane output, string target)
		{
			// A listener that declines the build stops it before anything runs.
			if (!NotifyBuildBegin())
				return;

			try
			{
				var projectNode = this.config.ProjectMgr as UnrealScriptProjectNode;
				if (projectNode != null)
				{
					// BuildAsync returns at once, so the end is reported only from this callback.
					projectNode.BuildAsync(options, config.ConfigName, output, target, (result, buildTarget) =>
					{
						NotifyBuildEnd(result, buildTarget);
					});
				}
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Exception : " + ex.Message);
				ErrorHandler.ThrowOnFailure(output.OutputStringThreadSafe("Unhandled Exception:" + ex.Message + "\n"));
				NotifyBuildEnd(MSBuildResult.Failed, target);
				// If starting the build throws, listeners are told it failed before the exception
				// is passed on.
				throw;
			}
			finally
			{
				ErrorHandler.ThrowOnFailure(output.FlushToTaskList());
			}
		}

		private bool NotifyBuildBegin()
		{
			int shouldContinue = 1;
			// shouldContinue is shared across listeners. An exception from one listener is only
			// reported in debug builds, and the loop goes on.
			foreach (IVsBuildStatusCallback callback in callbacks)
			{
				try
				{
					ErrorHandler.ThrowOnFailure(callback.BuildBegin(ref shouldContinue));
					if (shouldContinue == 0)
						return false;
				}
				catch (System.Exception e)
				{
					System.Diagnostics.Debug.Fail(e.Message);
				}
			}

			return true;
		}

		private void NotifyBuildEnd(MSBuildResult result, string buildTarget)
		{
			int success = result == MSBuildResult.Successful ? 1 : 0;

			foreach (IVsBuildStatusCallback callback in callbacks)
			{
				try
				{
					ErrorHandler.ThrowOnFailure(callback.BuildEnd(success));
				}
				catch (System.Exception e)
				{
					System.Diagnostics.Debug.Fail(e.Message);
				}
			}
		}
	}
}
