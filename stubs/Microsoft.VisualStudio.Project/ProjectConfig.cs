// Stand-in for ConfigProvider, ProjectConfig and BuildableProjectConfig of the Managed Package
// Framework for Projects (MPFProj): the project's configurations, each one debuggable and buildable,
// as the shell's build manager and debugger ask for them.
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Project
{
	public class ConfigProvider : IVsCfgProvider2
	{
		private readonly ProjectNode project;
		private readonly Dictionary<string, ProjectConfig> configurations = new Dictionary<string, ProjectConfig>(StringComparer.OrdinalIgnoreCase);

		public ConfigProvider(ProjectNode manager)
		{
			this.project = manager;
		}

		public ProjectNode ProjectMgr
		{
			get { return this.project; }
		}

		/// <summary>
		/// The configuration of the name, made once through CreateProjectConfiguration.
		/// </summary>
		protected ProjectConfig GetProjectConfiguration(string configName)
		{
			ProjectConfig configuration;
			if (!this.configurations.TryGetValue(configName, out configuration))
			{
				configuration = this.CreateProjectConfiguration(configName);
				this.configurations.Add(configName, configuration);
			}
			return configuration;
		}

		protected virtual ProjectConfig CreateProjectConfiguration(string configName)
		{
			return new ProjectConfig(this.project, configName);
		}

		public virtual int GetCfgNames(uint celt, string[] names, uint[] actual)
		{
			// The names are fixed here, unlike MPFProj, which reads them from the Configuration
			// conditions of the project file's property groups.
			return this.Copy(new[] { "Debug", "Release" }, celt, names, actual);
		}

		public virtual int GetCfgs(uint celt, IVsCfg[] a, uint[] actual, uint[] flags)
		{
			string[] names = new string[2];
			uint[] count = new uint[1];
			this.GetCfgNames((uint)names.Length, names, count);
			uint i = 0;
			for (; i < count[0] && (a == null || i < celt); i++)
			{
				if (a != null)
					a[i] = this.GetProjectConfiguration(names[i]);
			}
			if (actual != null)
				actual[0] = i;
			if (flags != null)
				flags[0] = 0;
			return VSConstants.S_OK;
		}

		public virtual int GetPlatformNames(uint celt, string[] names, uint[] actual)
		{
			// Only Any CPU is given here, unlike MPFProj, which reads the platforms from the
			// project file and falls back to Any CPU when the file names none.
			return this.Copy(new[] { "Any CPU" }, celt, names, actual);
		}

		public virtual int GetSupportedPlatformNames(uint celt, string[] names, uint[] actual)
		{
			return this.GetPlatformNames(celt, names, actual);
		}

		/// <summary>
		/// Looks the name up among the names GetCfgNames gives.
		/// </summary>
		public virtual int GetCfgOfName(string name, string platformName, out IVsCfg cfg)
		{
			cfg = null;
			uint[] count = new uint[1];
			this.GetCfgNames(0, null, count);
			string[] names = new string[count[0]];
			this.GetCfgNames(count[0], names, count);
			foreach (string configName in names)
			{
				if (string.Equals(configName, name, StringComparison.OrdinalIgnoreCase))
				{
					cfg = this.GetProjectConfiguration(configName);
					return VSConstants.S_OK;
				}
			}
			return VSConstants.E_INVALIDARG;
		}

		public virtual int AddCfgsOfCfgName(string name, string cloneName, int fPrivate) { return VSConstants.E_NOTIMPL; }
		public virtual int DeleteCfgsOfCfgName(string name) { return VSConstants.E_NOTIMPL; }
		public virtual int RenameCfgsOfCfgName(string oldName, string newName) { return VSConstants.E_NOTIMPL; }
		public virtual int AddCfgsOfPlatformName(string platformName, string clonePlatformName) { return VSConstants.E_NOTIMPL; }
		public virtual int DeleteCfgsOfPlatformName(string platformName) { return VSConstants.E_NOTIMPL; }

		public virtual int GetCfgProviderProperty(int propid, out object var)
		{
			var = null;
			return VSConstants.E_NOTIMPL;
		}

		public virtual int AdviseCfgProviderEvents(IVsCfgProviderEvents sink, out uint cookie)
		{
			// The sink is dropped and every cookie is 0, unlike MPFProj, which keeps the sinks and
			// tells them when configurations are added, renamed or removed.
			cookie = 0;
			return VSConstants.S_OK;
		}

		public virtual int UnadviseCfgProviderEvents(uint cookie)
		{
			return VSConstants.S_OK;
		}

		private int Copy(string[] values, uint celt, string[] names, uint[] actual)
		{
			uint count = (uint)values.Length;
			if (names != null)
			{
				count = Math.Min(count, celt);
				Array.Copy(values, names, (int)count);
			}
			if (actual != null)
				actual[0] = count;
			return VSConstants.S_OK;
		}
	}

	public class ProjectConfig : IVsDebuggableProjectCfg
	{
		private readonly ProjectNode project;
		private BuildableProjectConfig buildableCfg;

		public ProjectConfig(ProjectNode project, string configuration)
		{
			this.project = project;
			this.ConfigName = configuration;
		}

		public ProjectNode ProjectMgr
		{
			get { return this.project; }
		}

		public string ConfigName { get; set; }

		/// <summary>
		/// Readies the project to build this configuration.
		/// </summary>
		public void PrepareBuild(bool clean)
		{
			this.project.PrepareBuild(this.ConfigName, clean);
		}

		/// <summary>
		/// A property of this configuration; the stand-in reads the project's property of that name.
		/// </summary>
		public virtual string GetConfigurationProperty(string propertyName, bool resetCache)
		{
			return this.project.GetProjectProperty(propertyName, resetCache);
		}

		/// <summary>
		/// Starts the project's program under the debugger; a project says how in its own config.
		/// </summary>
		public virtual int DebugLaunch(uint grfLaunch)
		{
			return VSConstants.E_NOTIMPL;
		}

		/// <summary>
		/// The project can be started when it builds an .exe or names a program to start.
		/// </summary>
		public virtual int QueryDebugLaunch(uint grfLaunch, out int canLaunch)
		{
			string assembly = this.project.GetAssemblyName(this.ConfigName);
			canLaunch = (assembly != null && assembly.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
				|| !string.IsNullOrEmpty(this.GetConfigurationProperty("StartProgram", true)) ? 1 : 0;
			return VSConstants.S_OK;
		}

		public virtual int get_BuildableProjectCfg(out IVsBuildableProjectCfg pb)
		{
			if (this.buildableCfg == null)
				this.buildableCfg = new BuildableProjectConfig(this);
			pb = this.buildableCfg;
			return VSConstants.S_OK;
		}

		#region IVsCfg, IVsProjectCfg
		public virtual int get_DisplayName(out string name)
		{
			name = this.ConfigName;
			return VSConstants.S_OK;
		}

		public virtual int get_CanonicalName(out string name)
		{
			name = this.ConfigName;
			return VSConstants.S_OK;
		}

		public virtual int get_IsDebugOnly(out int debugOnly)
		{
			debugOnly = 0;
			return VSConstants.S_OK;
		}

		public virtual int get_IsReleaseOnly(out int releaseOnly)
		{
			releaseOnly = 0;
			return VSConstants.S_OK;
		}

		public virtual int get_ProjectCfgProvider(out IVsProjectCfgProvider provider)
		{
			provider = null;
			// No provider is given here, unlike MPFProj, which hands back the project's
			// configuration provider.
			return VSConstants.E_NOTIMPL;
		}

		public virtual int EnumOutputs(out IVsEnumOutputs outputs) { outputs = null; return VSConstants.E_NOTIMPL; }
		public virtual int OpenOutput(string name, out IVsOutput output) { output = null; return VSConstants.E_NOTIMPL; }
		public virtual int get_Platform(out Guid platform) { platform = Guid.Empty; return VSConstants.E_NOTIMPL; }
		public virtual int get_IsPackaged(out int packaged) { packaged = 0; return VSConstants.S_OK; }
		public virtual int get_IsSpecifyingOutputSupported(out int supported) { supported = 0; return VSConstants.S_OK; }
		public virtual int get_TargetCodePage(out uint codePage) { codePage = 0; return VSConstants.E_NOTIMPL; }
		public virtual int get_UpdateSequenceNumber(Microsoft.VisualStudio.OLE.Interop.ULARGE_INTEGER[] usn) { return VSConstants.E_NOTIMPL; }
		public virtual int get_RootURL(out string rootUrl) { rootUrl = null; return VSConstants.E_NOTIMPL; }
		#endregion
	}

	public class BuildableProjectConfig : IVsBuildableProjectCfg
	{
		private readonly ProjectConfig config;
		private readonly EventSinkCollection callbacks = new EventSinkCollection();

		public BuildableProjectConfig(ProjectConfig config)
		{
			this.config = config;
		}

		public virtual int AdviseBuildStatusCallback(IVsBuildStatusCallback callback, out uint cookie)
		{
			cookie = this.callbacks.Add(callback);
			return VSConstants.S_OK;
		}

		public virtual int UnadviseBuildStatusCallback(uint cookie)
		{
			this.callbacks.RemoveAt(cookie);
			return VSConstants.S_OK;
		}

		/// <summary>
		/// Builds the configuration; option bit 1 asks for a rebuild.
		/// </summary>
		public virtual int StartBuild(IVsOutputWindowPane pane, uint options)
		{
			this.config.PrepareBuild(false);
			this.Build(pane, (options & 1) != 0 ? "Rebuild" : "Build");
			return VSConstants.S_OK;
		}

		public virtual int StartClean(IVsOutputWindowPane pane, uint options)
		{
			this.config.PrepareBuild(true);
			this.Build(pane, "Clean");
			return VSConstants.S_OK;
		}

		public virtual int StartUpToDateCheck(IVsOutputWindowPane pane, uint options)
		{
			return VSConstants.E_NOTIMPL;
		}

		public virtual int QueryStartBuild(uint options, int[] supported, int[] ready)
		{
			return Supported(true, supported, ready);
		}

		public virtual int QueryStartClean(uint options, int[] supported, int[] ready)
		{
			return Supported(true, supported, ready);
		}

		public virtual int QueryStartUpToDateCheck(uint options, int[] supported, int[] ready)
		{
			return Supported(false, supported, ready);
		}

		public virtual int QueryStatus(out int done)
		{
			// This always reports done, because the build below runs to its end before StartBuild
			// returns. MPFProj reports not done while a build is in progress.
			done = 1;
			return VSConstants.S_OK;
		}

		public virtual int Stop(int fSync)
		{
			return VSConstants.S_OK;
		}

		public virtual int Wait(uint ms, int fTickWhenMessageQNotEmpty)
		{
			return VSConstants.E_NOTIMPL;
		}

		public virtual int get_ProjectCfg(out IVsProjectCfg projectCfg)
		{
			projectCfg = this.config;
			return VSConstants.S_OK;
		}

		/// <summary>
		/// Tells the callbacks of the start, runs the target through the project's InvokeMsBuild and
		/// tells them of the result (1 for success).
		/// </summary>
		private void Build(IVsOutputWindowPane pane, string target)
		{
			int shouldContinue = 1;
			foreach (IVsBuildStatusCallback callback in this.callbacks)
			{
				ErrorHandler.ThrowOnFailure(callback.BuildBegin(ref shouldContinue));
				if (shouldContinue == 0)
					return;
			}

			// The output pane is not passed on, so nothing is written to it, unlike MPFProj, which
			// hands the pane to the project's build for its output.
			int success = this.config.ProjectMgr.Build(target) == MSBuildResult.Successful ? 1 : 0;
			foreach (IVsBuildStatusCallback callback in this.callbacks)
				ErrorHandler.ThrowOnFailure(callback.BuildEnd(success));
		}

		private static int Supported(bool value, int[] supported, int[] ready)
		{
			if (supported != null && supported.Length > 0)
				supported[0] = value ? 1 : 0;
			if (ready != null && ready.Length > 0)
				ready[0] = value ? 1 : 0;
			return VSConstants.S_OK;
		}
	}
}
