/*
 * Project node for UnrealScript projects. It supplies the configuration provider, file nodes and
 * property pages, and it builds by running the UDK compiler instead of MSBuild. A build goes from
 * BuildAsync to a BuildProcessHelper, which shares this node's error list provider and errors
 * scanner; both are created lazily and together. The AdditionalCommandLineArguments property is
 * kept in the per-user registry as well as in the project. A virtual node has a fixed caption and
 * document name.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Project;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;
using MisaBex.UnrealScriptPackage.Project;
using MisaBex.UnrealScriptPackage.PropertyPages;
using System;
using System.Runtime.InteropServices;

namespace MisaBex.UnrealScriptPackage.ProjectFactory
{
	[Guid("8D681873-2A8D-442b-82CE-ED96C69D02D6")]
	public class UnrealScriptProjectNode : ProjectNode
	{
		internal const string ProjectTypeName = "UnrealScriptProject";
		private bool buildIsPrepared = false;

		private ErrorListProvider errorListProvider;
		private MisaBex.UnrealScriptPackage.Project.Helpers.ErrorsScanner errorsScanner;

		private UnrealScriptPackage package;
		private bool virtualProject = false;

		public UnrealScriptProjectNode(UnrealScriptPackage package, bool virtualProject = false)
		{
			this.package = package;
			this.virtualProject = virtualProject;
			if (this.virtualProject)
			{
				// A virtual node is made its own project manager.
				this.ProjectMgr = this;
			}
		}

		public override string Caption
		{
			get
			{
				if (virtualProject)
					return "UnrealScript Project";

				return base.Caption;
			}
		}

		public Microsoft.VisualStudio.Shell.ErrorListProvider ErrorListProvider
		{
			get
			{
				// Reading this property creates the provider on first use.
				CreateErrorListProviderAndSearcher();
				return errorListProvider;
			}
		}

		public override Guid ProjectGuid
		{
			get
			{
				return typeof(UnrealScriptProjectFactory).GUID;
			}
		}

		public override string ProjectType
		{
			get
			{
				return ProjectTypeName;
			}
		}

		public bool IsSource
		{
			get
			{
				// A plain, case-sensitive substring test on the full document path, so "Source" or
				// "Config" anywhere in the path counts.
				return GetMkDocument().Contains("Source");
			}
		}

		public bool IsConfig
		{
			get
			{
				return GetMkDocument().Contains("Config");
			}
		}

		public virtual void BuildAsync(uint vsopts, string config, IVsOutputWindowPane output, string target, Action<MSBuildResult, string> uiThreadCallback)
		{
			// A project whose path contains "Config" reports success at once with the given target
			// and runs no compiler.
			if(IsConfig)
			{
				uiThreadCallback(MSBuildResult.Successful, target);
				return;
			}

			CreateErrorListProviderAndSearcher();
			// Tasks from the previous build are cleared before the new run adds its own.
			errorListProvider.Tasks.Clear();

			var buildProcessHelper = new Project.Helpers.BuildProcessHelper(this, vsopts, config, output, target, uiThreadCallback, errorsScanner);
			// Start returns once the process has started, and the result arrives later through
			// uiThreadCallback. A usage event is then recorded with the config and target.
			buildProcessHelper.Start();
			MyGoogleAnalitics.SafeTrackEvent("Project", "Build_" + (config ?? string.Empty) + (target ?? string.Empty), "Project Build " + (config ?? string.Empty) + (target ?? string.Empty), 1);
		}

		public override string GetAssemblyName(string config)
		{
			return string.Empty;
		}

		public override string GetMkDocument()
		{
			if (virtualProject)
				return "UnrealScript Solution.sln";

			return base.GetMkDocument();
		}

		public override string GetProjectProperty(string propertyName, bool resetCache)
		{
			switch (propertyName)
			{
				case "AdditionalCommandLineArguments":
				// The registry value wins. The project-file value is used only when the registry
				// has none.
				return GetLocalValue(propertyName, resetCache, base.GetProjectProperty(propertyName, resetCache));
			}

			return base.GetProjectProperty(propertyName, resetCache);
		}

		public override int GetProperty(uint itemId, int propId, out object propVal)
		{
			switch(propId)
			{
				case -2102:
				propVal = null;
				return VSConstants.DISP_E_MEMBERNOTFOUND;
			}
			return base.GetProperty(itemId, propId, out propVal);
		}

		public override bool NodeHasDesigner(string itemPath)
		{
			return false;
		}

		public override int OpenItem(uint itemId, ref Guid logicalView, IntPtr punkDocDataExisting, out IVsWindowFrame frame)
		{
			int result = base.OpenItem(itemId, ref logicalView, punkDocDataExisting, out frame);
			MyGoogleAnalitics.SafeTrackEvent("Project", "OpenItem", "Open Item", 1);
			return result;
		}

		public override void PrepareBuild(string config, bool cleanBuild)
		{
			// After the first call, only a clean build gets past this check. The method does no
			// other preparation.
			if (buildIsPrepared && !cleanBuild)
				return;

			buildIsPrepared = true;
		}

		public override FileNode CreateFileNode(ProjectElement item)
		{
			return new UnrealScriptFileNode(this, item);
		}

		public override void SetProjectProperty(string propertyName, string propertyValue)
		{
			switch (propertyName)
			{
				case "AdditionalCommandLineArguments":
				// The value is written both to the registry and, through the base call, to the
				// project.
				SetLocalValue(propertyName, propertyValue);
				break;
			}
			base.SetProjectProperty(propertyName, propertyValue);
		}

		protected override void AddNewFileNodeToHierarchy(HierarchyNode parentNode, string fileName)
		{
			base.AddNewFileNodeToHierarchy(parentNode, fileName);
			MyGoogleAnalitics.SafeTrackEvent("Project", "AddNewFile", "Add New File", 1);
		}

		protected override ConfigProvider CreateConfigProvider()
		{
			return new UnrealScriptConfigProvider(this);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (errorListProvider != null)
				errorListProvider.Dispose();
		}

		protected override Guid[] GetConfigurationDependentPropertyPages()
		{
			return new Guid[0];
		}

		protected override Guid[] GetConfigurationIndependentPropertyPages()
		{
			Guid[] result = new Guid[1];
			result[0] = typeof(DebugPropertyPage).GUID;
			return result;
		}

		protected override Guid[] GetPriorityProjectDesignerPages()
		{
			return new Guid[] { Guid.Empty };
		}

		/// <summary>
		/// Builds do not go through MSBuild, and this always reports success.
		/// </summary>
		protected override MSBuildResult InvokeMsBuild(string target)
		{
			return (MSBuildResult.Successful);
		}

		protected override void ProcessReferences()
		{
		}

		private void CreateErrorListProviderAndSearcher()
		{
			// If either object is missing, both are created again, so the scanner always writes to
			// the current provider.
			if (errorListProvider != null && errorsScanner != null)
				return;

			errorListProvider = new Microsoft.VisualStudio.Shell.ErrorListProvider(Site);
			errorsScanner = new Project.Helpers.ErrorsScanner(this.Site, errorListProvider);
		}

		private string GetLocalValue(string propertyName, bool resetCache, string @default)
		{
			// Opens the 32-bit registry view under the current user, the same settings key that
			// BuildProcessHelper uses.
			using (var key = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32))
			using (var settingsKey = key.OpenSubKey(@"Software\Mr O. Duzhar", true))
			{
				if (settingsKey != null)
				{
					var value = settingsKey.GetValue(propertyName);
					if (value != null)
						return value.ToString();
				}
			}
			// A missing key or value falls back to @default.
			return @default;
		}

		private void SetLocalValue(string propertyName, string propertyValue)
		{
			using (var key = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32))
			using (var settingsKey = key.OpenSubKey(@"Software\Mr O. Duzhar", true))
			{
				// If the settings key is missing, nothing is saved. A null value is stored as an
				// empty string.
				if (settingsKey != null)
					settingsKey.SetValue(propertyName, propertyValue ?? string.Empty);
			}
		}
	}
}
