// Stand-in for the automation objects of the Managed Package Framework for Projects (MPFProj,
// namespace Microsoft.VisualStudio.Project.Automation): the EnvDTE Project, ProjectItems and
// ProjectItem that the shell hands out for a project (VSHPROPID_ExtObject), over its nodes. Members
// that nothing here calls throw NotImplementedException (E_NOTIMPL to a COM caller).
using System;
using System.Collections;
using System.Linq;
using EnvDTE;

namespace Microsoft.VisualStudio.Project.Automation
{
	public class OAProject : EnvDTE.Project
	{
		private readonly ProjectNode project;

		public OAProject(ProjectNode project)
		{
			this.project = project;
		}

		public string Name { get { return this.project.Caption; } set { throw new NotImplementedException(); } }
		public string FileName { get { return this.project.Url; } }
		public string FullName { get { return this.project.Url; } }
		public string UniqueName { get { return this.project.Url; } }
		public string Kind { get { return this.project.ProjectGuid.ToString("B"); } }
		public ProjectItems ProjectItems { get { return new OAProjectItems(this, this.project); } }
		public object Object { get { return this.project; } }
		/// <summary>
		/// IsDirty and Saved are fixed here and their setters are ignored, unlike MPFProj, where
		/// IsDirty asks the project node whether it is dirty and Saved is its opposite.
		/// </summary>
		public bool IsDirty { get { return false; } set { } }
		public bool Saved { get { return true; } set { } }
		public Projects Collection { get { throw new NotImplementedException(); } }
		public DTE DTE { get { return this.project.GetService(typeof(DTE)) as DTE; } }
		/// <summary>
		/// This throws here, unlike MPFProj, which returns an automation properties object over the
		/// project node's properties.
		/// </summary>
		public Properties Properties { get { throw new NotImplementedException(); } }
		public object get_Extender(string extenderName) { throw new NotImplementedException(); }
		public object ExtenderNames { get { throw new NotImplementedException(); } }
		public string ExtenderCATID { get { throw new NotImplementedException(); } }
		public ConfigurationManager ConfigurationManager { get { throw new NotImplementedException(); } }
		public Globals Globals { get { throw new NotImplementedException(); } }
		public ProjectItem ParentProjectItem { get { return null; } }
		public CodeModel CodeModel { get { throw new NotImplementedException(); } }
		public void SaveAs(string newFileName) { throw new NotImplementedException(); }
		public void Save(string fileName) { throw new NotImplementedException(); }
		public void Delete() { throw new NotImplementedException(); }
	}

	/// <summary>
	/// The children of a node; Item counts from 1.
	/// </summary>
	public class OAProjectItems : ProjectItems
	{
		private readonly OAProject project;
		private readonly HierarchyNode node;

		public OAProjectItems(OAProject project, HierarchyNode node)
		{
			this.project = project;
			this.node = node;
		}

		public object Parent { get { return this.node is ProjectNode ? (object)this.project : new OAProjectItem(this.project, this.node); } }
		public int Count { get { return this.node.Children.Count(); } }
		public DTE DTE { get { return this.project.DTE; } }
		public string Kind { get { return Constants.vsProjectItemsKindMisc; } }
		public EnvDTE.Project ContainingProject { get { return this.project; } }

		public ProjectItem Item(object index)
		{
			// Here an index out of range throws ArgumentOutOfRangeException, and an unknown name
			// gives null because names are compared case-sensitively. MPFProj instead compares
			// names ignoring case and throws ArgumentException when nothing is found.
			return index is int ? this.Items().ElementAt((int)index - 1) : this.Items().FirstOrDefault(i => i.Name == index as string);
		}

		public IEnumerator GetEnumerator()
		{
			return this.Items().GetEnumerator();
		}

		public ProjectItem AddFromFile(string fileName) { throw new NotImplementedException(); }
		public ProjectItem AddFromTemplate(string fileName, string name) { throw new NotImplementedException(); }
		public ProjectItem AddFromDirectory(string directory) { throw new NotImplementedException(); }
		public ProjectItem AddFolder(string name, string kind) { throw new NotImplementedException(); }
		public ProjectItem AddFromFileCopy(string filePath) { throw new NotImplementedException(); }

		private System.Collections.Generic.IEnumerable<ProjectItem> Items()
		{
			return this.node.Children.Select(child => (ProjectItem)new OAProjectItem(this.project, child)).ToList();
		}
	}

	/// <summary>
	/// A file or folder of the project; FileNames counts from 1.
	/// </summary>
	public class OAProjectItem : ProjectItem
	{
		private readonly OAProject project;
		private readonly HierarchyNode node;

		public OAProjectItem(OAProject project, HierarchyNode node)
		{
			this.project = project;
			this.node = node;
		}

		public string Name { get { return this.node.Caption; } set { throw new NotImplementedException(); } }
		public string Kind { get { return (this.node is FileNode ? VSConstants.GUID_ItemType_PhysicalFile : VSConstants.GUID_ItemType_PhysicalFolder).ToString("B"); } }
		public short FileCount { get { return 1; } }
		public string get_FileNames(short index) { return this.node.Url; }
		public ProjectItems ProjectItems { get { return this.node is FileNode ? null : new OAProjectItems(this.project, this.node); } }
		public ProjectItems Collection { get { return new OAProjectItems(this.project, this.node.Parent); } }
		public EnvDTE.Project ContainingProject { get { return this.project; } }
		public object Object { get { return this.node; } }
		public DTE DTE { get { return this.project.DTE; } }
		public bool IsDirty { get { return false; } set { } }
		public bool Saved { get { return true; } set { } }
		public Properties Properties { get { throw new NotImplementedException(); } }
		public bool get_IsOpen(string viewKind) { throw new NotImplementedException(); }
		public object get_Extender(string extenderName) { throw new NotImplementedException(); }
		public object ExtenderNames { get { throw new NotImplementedException(); } }
		public string ExtenderCATID { get { throw new NotImplementedException(); } }
		public ConfigurationManager ConfigurationManager { get { throw new NotImplementedException(); } }
		public FileCodeModel FileCodeModel { get { throw new NotImplementedException(); } }
		public Document Document { get { throw new NotImplementedException(); } }
		public EnvDTE.Project SubProject { get { return null; } }
		public bool SaveAs(string newFileName) { throw new NotImplementedException(); }
		public Window Open(string viewKind) { throw new NotImplementedException(); }
		public void Remove() { this.node.Remove(false); }
		public void ExpandView() { throw new NotImplementedException(); }
		public void Save(string fileName) { throw new NotImplementedException(); }
		public void Delete() { this.node.Remove(true); }
	}
}
