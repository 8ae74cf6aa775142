// Stand-in for ProjectNode of the Managed Package Framework for Projects (MPFProj): the root of a
// project. Load reads the project file (MSBuild XML) into folder and file nodes, made through
// CreateFileNode; project properties are read from the file's PropertyGroups and written back to the
// file at once (the stand-in has no separate save step); builds run through InvokeMsBuild (the
// stand-in has no MSBuild engine of its own); documents open through the shell's
// SVsUIShellOpenDocument service, asked through the site.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;
using IServiceProvider = System.IServiceProvider;

namespace Microsoft.VisualStudio.Project
{
	public abstract class ProjectNode : HierarchyNode, IVsGetCfgProvider, IVsProject
	{
		private const string MSBuildNamespace = "http://schemas.microsoft.com/developer/msbuild/2003";

		private readonly Dictionary<uint, HierarchyNode> itemIdMap = new Dictionary<uint, HierarchyNode>();
		private readonly EventSinkCollection hierarchyEventSinks = new EventSinkCollection();
		private uint nextItemId = 1;
		private string filename = string.Empty;
		private XmlDocument buildProject;
		private ConfigProvider configProvider;
		private IOleServiceProvider oleSite;
		private IServiceProvider site;

		protected ProjectNode()
		{
			this.ID = VSConstants.VSITEMID_ROOT;
			this.itemIdMap[this.ID] = this;
		}

		/// <summary>
		/// The project type: the GUID its factory is registered under.
		/// </summary>
		public abstract Guid ProjectGuid { get; }

		public abstract string ProjectType { get; }

		public override string Caption
		{
			get { return Path.GetFileNameWithoutExtension(this.filename); }
		}

		public override string Url
		{
			get { return this.filename; }
		}

		public string ProjectFolder
		{
			get { return Path.GetDirectoryName(this.filename); }
		}

		public IServiceProvider Site
		{
			get { return this.site; }
		}

		internal IOleServiceProvider OleSite
		{
			get { return this.oleSite; }
		}

		internal EventSinkCollection HierarchyEventSinks
		{
			get { return this.hierarchyEventSinks; }
		}

		/// <summary>
		/// The configurations of the project, made once through CreateConfigProvider.
		/// </summary>
		public ConfigProvider ConfigProvider
		{
			get
			{
				if (this.configProvider == null)
					this.configProvider = this.CreateConfigProvider();
				return this.configProvider;
			}
		}

		/// <summary>
		/// A managed site is used as it is; a COM site is wrapped as the shell's ServiceProvider.
		/// </summary>
		public override int SetSite(IOleServiceProvider site)
		{
			this.oleSite = site;
			this.site = site as IServiceProvider ?? (site == null ? null : new ServiceProvider(site));
			return VSConstants.S_OK;
		}

		/// <summary>
		/// Reads the project file: Folder items become folder nodes, None, Compile and Content items
		/// file nodes (under the folders of their paths), then the configurations and references are
		/// set up.
		/// </summary>
		public virtual void Load(string fileName, string location, string name, uint flags, ref Guid iidProject, out int canceled)
		{
			canceled = 0;
			this.ProjectMgr = this;
			this.filename = Path.GetFullPath(fileName);
			this.buildProject = new XmlDocument { PreserveWhitespace = true };
			this.buildProject.Load(this.filename);

			foreach (XmlElement item in this.Items("Folder"))
			{
				FolderNode folder = this.CreateFolderNodes(item.GetAttribute("Include"));
				if (folder != null)
					folder.SetItem(new ProjectElement(item));
			}

			foreach (XmlElement item in this.Items("None", "Compile", "Content"))
			{
				HierarchyNode parent = (HierarchyNode)this.CreateFolderNodes(Path.GetDirectoryName(ToLocalPath(item.GetAttribute("Include")))) ?? this;
				parent.AddChild(this.CreateFileNode(new ProjectElement(item)));
			}

			this.configProvider = this.CreateConfigProvider();
			this.ProcessReferences();
		}

		public HierarchyNode NodeFromItemId(uint itemId)
		{
			HierarchyNode node;
			return this.itemIdMap.TryGetValue(itemId, out node) ? node : null;
		}

		public virtual string GetAssemblyName(string config)
		{
			return this.GetProjectProperty("AssemblyName", true);
		}

		/// <summary>
		/// The value of the last definition of the property in the file's PropertyGroups, or null.
		/// </summary>
		public virtual string GetProjectProperty(string propertyName, bool resetCache)
		{
			XmlElement property = this.FindProperty(propertyName);
			return property == null ? null : property.InnerText;
		}

		public string GetProjectProperty(string propertyName)
		{
			return this.GetProjectProperty(propertyName, true);
		}

		/// <summary>
		/// Sets the property in the file (in its first PropertyGroup when it is new) and saves the file.
		/// </summary>
		public virtual void SetProjectProperty(string propertyName, string propertyValue)
		{
			if (this.buildProject == null)
				return;

			XmlElement property = this.FindProperty(propertyName);
			if (property == null)
			{
				XmlElement root = this.buildProject.DocumentElement;
				XmlElement group = this.Children(root, "PropertyGroup").FirstOrDefault();
				if (group == null)
					group = (XmlElement)root.PrependChild(this.buildProject.CreateElement("PropertyGroup", root.NamespaceURI));
				property = (XmlElement)group.AppendChild(this.buildProject.CreateElement(propertyName, root.NamespaceURI));
			}
			property.InnerText = propertyValue ?? string.Empty;
			this.SaveProjectFile();
		}

		public virtual bool NodeHasDesigner(string itemPath)
		{
			return false;
		}

		public virtual void PrepareBuild(string config, bool cleanBuild)
		{
		}

		public virtual FileNode CreateFileNode(ProjectElement item)
		{
			return new FileNode(this, item);
		}

		/// <summary>
		/// Lists the file in the project file as a None item and adds its node under parentNode.
		/// </summary>
		protected virtual void AddNewFileNodeToHierarchy(HierarchyNode parentNode, string fileName)
		{
			XmlElement root = this.buildProject.DocumentElement;
			XmlElement group = this.Children(root, "ItemGroup").FirstOrDefault(g => this.Children(g, "Folder").Count() == 0);
			if (group == null)
				group = (XmlElement)root.AppendChild(this.buildProject.CreateElement("ItemGroup", root.NamespaceURI));
			XmlElement item = (XmlElement)group.AppendChild(this.buildProject.CreateElement("None", root.NamespaceURI));
			item.SetAttribute("Include", this.GetRelativePath(fileName));

			FileNode child = this.CreateFileNode(new ProjectElement(item));
			parentNode.AddChild(child);
			this.OnItemAdded(parentNode, child);
			this.SaveProjectFile();
		}

		protected virtual ConfigProvider CreateConfigProvider()
		{
			return new ConfigProvider(this);
		}

		protected virtual Guid[] GetConfigurationDependentPropertyPages()
		{
			return new Guid[0];
		}

		protected virtual Guid[] GetConfigurationIndependentPropertyPages()
		{
			return new Guid[0];
		}

		protected virtual Guid[] GetPriorityProjectDesignerPages()
		{
			return new Guid[0];
		}

		/// <summary>
		/// Runs a target of the project file. The stand-in has no MSBuild engine, so a project that
		/// does not build in its own way fails.
		/// </summary>
		protected virtual MSBuildResult InvokeMsBuild(string target)
		{
			return MSBuildResult.Failed;
		}

		internal MSBuildResult Build(string target)
		{
			return this.InvokeMsBuild(target);
		}

		protected internal virtual void ProcessReferences()
		{
		}

		public override object GetProperty(int propId)
		{
			switch (propId)
			{
				case (int)__VSHPROPID2.VSHPROPID_PropertyPagesCLSIDList:
					return GuidList(this.GetConfigurationIndependentPropertyPages());
				case (int)__VSHPROPID2.VSHPROPID_CfgPropertyPagesCLSIDList:
					return GuidList(this.GetConfigurationDependentPropertyPages());
				case (int)__VSHPROPID2.VSHPROPID_PriorityPropertyPagesCLSIDList:
					return GuidList(this.GetPriorityProjectDesignerPages());
				case (int)__VSHPROPID.VSHPROPID_ProjectDir:
					return this.ProjectFolder;
				case (int)__VSHPROPID.VSHPROPID_TypeName:
					return this.ProjectType;
				case (int)__VSHPROPID.VSHPROPID_ExtObject:
					return new Automation.OAProject(this);
			}
			return base.GetProperty(propId);
		}

		#region IVsGetCfgProvider, IVsProject
		public int GetCfgProvider(out IVsCfgProvider cfgProvider)
		{
			cfgProvider = this.ConfigProvider;
			return VSConstants.S_OK;
		}

		/// <summary>
		/// Finds the node whose full path is the document's, ignoring case.
		/// </summary>
		public virtual int IsDocumentInProject(string mkDoc, out int found, VSDOCUMENTPRIORITY[] pri, out uint itemId)
		{
			found = 0;
			itemId = VSConstants.VSITEMID_NIL;
			string path = Path.GetFullPath(ToLocalPath(mkDoc));
			foreach (HierarchyNode node in this.itemIdMap.Values)
			{
				if (string.Equals(node.GetMkDocument(), path, StringComparison.OrdinalIgnoreCase))
				{
					found = 1;
					itemId = node.ID;
					if (pri != null && pri.Length > 0)
						pri[0] = VSDOCUMENTPRIORITY.DP_Standard;
					break;
				}
			}
			return VSConstants.S_OK;
		}

		public int GetMkDocument(uint itemId, out string mkDocument)
		{
			HierarchyNode node = this.NodeFromItemId(itemId);
			mkDocument = node == null ? null : node.GetMkDocument();
			return node == null ? VSConstants.E_INVALIDARG : VSConstants.S_OK;
		}

		/// <summary>
		/// Opens the file of the node in its standard editor through SVsUIShellOpenDocument; the code
		/// view is asked for when the file has no designer.
		/// </summary>
		public virtual int OpenItem(uint itemId, ref Guid logicalView, IntPtr punkDocDataExisting, out IVsWindowFrame frame)
		{
			frame = null;
			HierarchyNode node = this.NodeFromItemId(itemId);
			if (!(node is FileNode))
				return VSConstants.E_INVALIDARG;

			IVsUIShellOpenDocument openDocument = this.GetService(typeof(SVsUIShellOpenDocument)) as IVsUIShellOpenDocument;
			if (openDocument == null)
				return VSConstants.E_FAIL;

			Guid view = logicalView;
			if (view == VSConstants.LOGVIEWID_Primary && !this.NodeHasDesigner(node.Url))
				view = VSConstants.LOGVIEWID_Code;
			return openDocument.OpenStandardEditor((uint)__VSOSEFLAGS.OSE_ChooseBestStdEditor, node.Url, ref view, node.Caption, this, itemId, punkDocDataExisting, this.oleSite, out frame);
		}

		public int GetItemContext(uint itemId, out IOleServiceProvider serviceProvider)
		{
			serviceProvider = null;
			return VSConstants.E_NOTIMPL;
		}

		public int GenerateUniqueItemName(uint itemIdLoc, string ext, string suggestedRoot, out string itemName)
		{
			itemName = null;
			return VSConstants.E_NOTIMPL;
		}

		/// <summary>
		/// Add New Item copies the template to the folder under the given name; Add Existing Item copies
		/// a file from elsewhere into the folder. Either way the file then joins the hierarchy.
		/// </summary>
		public virtual int AddItem(uint itemIdLoc, VSADDITEMOPERATION op, string itemName, uint filesToOpen, string[] files, IntPtr dlgOwner, VSADDRESULT[] result)
		{
			HierarchyNode parent = this.NodeFromItemId(itemIdLoc) ?? this;
			string folder = parent == this ? this.ProjectFolder : parent.Url;
			if (op != VSADDITEMOPERATION.VSADDITEMOP_CLONEFILE && op != VSADDITEMOPERATION.VSADDITEMOP_OPENFILE)
				return VSConstants.E_NOTIMPL;

			foreach (string file in files)
			{
				string target = Path.Combine(folder, op == VSADDITEMOPERATION.VSADDITEMOP_CLONEFILE ? itemName : Path.GetFileName(file));
				if (!string.Equals(Path.GetFullPath(file), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
					File.Copy(file, target, true);
				this.AddNewFileNodeToHierarchy(parent, target);
			}

			if (result != null && result.Length > 0)
				result[0] = VSADDRESULT.ADDRESULT_Success;
			return VSConstants.S_OK;
		}
		#endregion

		internal uint AddItemId(HierarchyNode node)
		{
			uint id = this.nextItemId++;
			this.itemIdMap[id] = node;
			return id;
		}

		/// <summary>
		/// The full path of an Include, which is relative to the project folder and may use '\'.
		/// </summary>
		internal string GetFullPath(string include)
		{
			return Path.GetFullPath(Path.Combine(this.ProjectFolder, ToLocalPath(include)));
		}

		internal void OnItemAdded(HierarchyNode parent, HierarchyNode child)
		{
			HierarchyNode previous = parent.FirstChild == child ? null : parent.Children.TakeWhile(n => n != child).Last();
			foreach (IVsHierarchyEvents sink in this.hierarchyEventSinks)
				sink.OnItemAdded(parent.ID, previous == null ? VSConstants.VSITEMID_NIL : previous.ID, child.ID);
		}

		internal void OnItemDeleted(HierarchyNode node)
		{
			this.itemIdMap.Remove(node.ID);
			foreach (IVsHierarchyEvents sink in this.hierarchyEventSinks)
				sink.OnItemDeleted(node.ID);
		}

		internal void SaveProjectFile()
		{
			if (this.buildProject != null)
				this.buildProject.Save(this.filename);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.itemIdMap.Clear();
			base.Dispose(disposing);
		}

		private IEnumerable<XmlElement> Items(params string[] itemTypes)
		{
			return this.Children(this.buildProject.DocumentElement, "ItemGroup")
				.SelectMany(g => g.ChildNodes.OfType<XmlElement>())
				.Where(i => itemTypes.Contains(i.LocalName) && i.HasAttribute("Include"))
				.ToList();
		}

		private IEnumerable<XmlElement> Children(XmlElement parent, string name)
		{
			return parent.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == name && (e.NamespaceURI == MSBuildNamespace || e.NamespaceURI.Length == 0));
		}

		private XmlElement FindProperty(string propertyName)
		{
			if (this.buildProject == null)
				return null;

			return this.Children(this.buildProject.DocumentElement, "PropertyGroup")
				.SelectMany(g => this.Children(g, propertyName))
				.LastOrDefault();
		}

		/// <summary>
		/// Finds or makes the folder nodes along a relative path; an empty path is the project itself
		/// (null).
		/// </summary>
		private FolderNode CreateFolderNodes(string relativePath)
		{
			FolderNode folder = null;
			string path = string.Empty;
			foreach (string part in ToLocalPath(relativePath ?? string.Empty).Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
			{
				path = path.Length == 0 ? part : path + "\\" + part;
				HierarchyNode parent = (HierarchyNode)folder ?? this;
				FolderNode child = parent.Children.OfType<FolderNode>().FirstOrDefault(f => string.Equals(f.Caption, part, StringComparison.OrdinalIgnoreCase));
				if (child == null)
				{
					child = new FolderNode(this, path, null);
					parent.AddChild(child);
				}
				folder = child;
			}
			return folder;
		}

		private string GetRelativePath(string fileName)
		{
			string full = Path.GetFullPath(fileName);
			string folder = this.ProjectFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			if (full.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
				full = full.Substring(folder.Length);
			return full.Replace(Path.DirectorySeparatorChar, '\\');
		}

		private static string ToLocalPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}

		private static string GuidList(Guid[] guids)
		{
			return string.Join(";", guids.Select(g => g.ToString("B")));
		}
	}
}
