/*
 * Creates UnrealScript project nodes for Visual Studio: normal ones when a project is opened, or a
 * virtual one on request. Each node is sited with the package's OLE service provider before it is
 * returned.
 */
using Microsoft.VisualStudio.Project;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Runtime.InteropServices;

namespace MisaBex.UnrealScriptPackage.ProjectFactory
{
	[Guid("471EC4BB-E47E-4229-A789-D1F5F83B52D4")]
	public class UnrealScriptProjectFactory : Microsoft.VisualStudio.Project.ProjectFactory
	{
		private UnrealScriptPackage package;

		public UnrealScriptProjectFactory(UnrealScriptPackage package) : base(package)
		{
			this.package = package;
		}

		/// <summary>
		/// A virtual node acts as its own project manager and reports a fixed caption and document
		/// name.
		/// </summary>
		public ProjectNode CreateVirtual()
		{
			return CreateHelper(true);
		}

		protected override ProjectNode CreateProject()
		{
			return CreateHelper(false);
		}

		private ProjectNode CreateHelper(bool virtualProject)
		{
			var projectNode = new UnrealScriptProjectNode(this.package, virtualProject);
			IServiceProvider site = this.package as IServiceProvider;
			Microsoft.VisualStudio.OLE.Interop.IServiceProvider project = site.GetService(typeof(Microsoft.VisualStudio.OLE.Interop.IServiceProvider)) as Microsoft.VisualStudio.OLE.Interop.IServiceProvider;
			projectNode.SetSite(project);
			return projectNode;
		}
	}
}
