// Stand-in for ProjectFactory of the Managed Package Framework for Projects (MPFProj): the
// IVsProjectFactory that creates the project node through CreateProject() and loads the project
// file into it.
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Flavor;

namespace Microsoft.VisualStudio.Project
{
	public abstract class ProjectFactory : FlavoredProjectFactoryBase
	{
		private readonly Package package;

		protected ProjectFactory(Package package)
		{
			this.package = package;
		}

		protected Package Package
		{
			get { return this.package; }
		}

		/// <summary>
		/// Creates the node of a project of this type; it is loaded afterwards.
		/// </summary>
		protected abstract ProjectNode CreateProject();

		protected override object PreCreateForOuter(IntPtr outerProjectIUnknown)
		{
			return this.CreateProject();
		}

		/// <summary>
		/// Called through IVsProjectFactory.CreateProject: creates the node, loads the file into it and
		/// hands back its IUnknown. The stand-in aggregates no outer project.
		/// </summary>
		protected override void CreateProject(string fileName, string location, string name, uint flags, ref Guid projectGuid, out IntPtr project, out int canceled)
		{
			project = IntPtr.Zero;
			ProjectNode node = (ProjectNode)this.PreCreateForOuter(IntPtr.Zero);
			node.Load(fileName, location, name, flags, ref projectGuid, out canceled);
			if (canceled != 1)
				project = Marshal.GetIUnknownForObject(node);
		}
	}
}
