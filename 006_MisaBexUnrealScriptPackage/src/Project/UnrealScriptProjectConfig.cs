using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Project;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;

namespace MisaBex.UnrealScriptPackage.Project
{
	// http://msdn.microsoft.com/en-us/library/microsoft.visualstudio.shell.interop.ivsdebuggableprojectcfg.aspx
	public class UnrealScriptProjectConfig : ProjectConfig
	{
		private BuildableProjectConfig buildableCfg;
		private string configuration;
		private ProjectNode project;

		public UnrealScriptProjectConfig(ProjectNode project, string configuration) : base(project, configuration)
		{
			this.project = project;
			this.configuration = configuration;
		}

		/// <summary>
		/// Starts the game and returns as soon as the process starts. With debugging (any
		/// grfLaunch but DBGLAUNCH_NoDebug, as for the game's -autodebug) the debugger also starts
		/// the debug engine, which joins the game over its pipes. A start failure is turned into an
		/// HRESULT instead of being thrown.
		/// </summary>
		public override int DebugLaunch(uint grfLaunch)
		{
			int hr = 0;
			try
			{
				var startProgramHelper = new Project.Helpers.StartProgramProcessHelper(grfLaunch, this.project);
				startProgramHelper.Start();
				if (grfLaunch != 4)
				{
					var target = new VsDebugTargetInfo();
					target.cbSize = (uint)Marshal.SizeOf(target);
					target.dlo = DEBUG_LAUNCH_OPERATION.DLO_Custom;
					target.clsidCustom = new Guid(UDKDevKitVSXDebugEngine.Engine.EngineGuidId);
					target.bstrExe = Path.Combine(MisaBex.UnrealScriptPackage.Environment.Udk.GetExeFolder(), "udk.exe");
					target.bstrCurDir = MisaBex.UnrealScriptPackage.Environment.Udk.GetSourceFolder();
					target.grfLaunch = grfLaunch;
					VsShellUtilities.LaunchDebugger(this.project.Site, target);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine("Exception : " + e.Message);
				return Marshal.GetHRForException(e);
			}

			MyGoogleAnalitics.SafeTrackEvent("Project", "DebugLaunch", "Start Debugging", 1);
			return hr;
		}

		public override string GetConfigurationProperty(string propertyName, bool resetCache)
		{
			// Only "StartProgram" has a value; every other property reads as null.
			if ("StartProgram".Equals(propertyName))
				return "CanLaunch";

			return null;
		}



		public override int get_BuildableProjectCfg(out IVsBuildableProjectCfg pb)
		{
			// Created lazily once, so build-status listeners registered on it persist across
			// builds.
			if (this.buildableCfg == null)
			{
				this.buildableCfg = new UnrealScriptBuildableProjectConfig(this);
			}

			pb = this.buildableCfg;
			return VSConstants.S_OK;
		}
	}
}
