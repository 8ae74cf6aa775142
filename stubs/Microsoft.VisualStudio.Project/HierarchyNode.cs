// Stand-in for HierarchyNode of the Managed Package Framework for Projects (MPFProj): a node of the
// project tree. The IVsUIHierarchy calls, which name an item by its id, are answered by the node of
// that id; commands reach the node's ExecCommandOnNode and QueryStatusOnNode, Solution Explorer's
// double-click and Enter its DoDefaultAction.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell.Interop;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;
using IServiceProvider = System.IServiceProvider;

namespace Microsoft.VisualStudio.Project
{
	public abstract class HierarchyNode : IVsUIHierarchy, IOleCommandTarget, IDisposable
	{
		/// <summary>
		/// The IconIndex of a node that has no image of its own.
		/// </summary>
		public const int NoImage = -1;

		private ProjectNode projectMgr;
		private ProjectElement itemNode;
		private NodeProperties nodeProperties;
		private bool isDisposed;

		protected HierarchyNode()
		{
		}

		protected HierarchyNode(ProjectNode root, ProjectElement element)
		{
			this.projectMgr = root;
			this.itemNode = element;
			this.ID = root.AddItemId(this);
		}

		public ProjectNode ProjectMgr
		{
			get { return this.projectMgr; }
			set { this.projectMgr = value; }
		}

		/// <summary>
		/// The project-file item of this node (null for the project and for folders not listed).
		/// </summary>
		public ProjectElement ItemNode
		{
			get { return this.itemNode; }
			protected set { this.itemNode = value; }
		}

		public uint ID { get; internal set; }

		public HierarchyNode Parent { get; internal set; }

		public HierarchyNode FirstChild { get; internal set; }

		public HierarchyNode NextSibling { get; internal set; }

		public abstract string Caption { get; }

		/// <summary>
		/// The full path of the node: the project folder joined with the item's Include.
		/// </summary>
		public virtual string Url
		{
			get { return this.itemNode == null ? string.Empty : this.projectMgr.GetFullPath(this.itemNode.GetMetadata("Include")); }
		}

		public virtual int ImageIndex
		{
			get { return NoImage; }
		}

		public IEnumerable<HierarchyNode> Children
		{
			get
			{
				for (HierarchyNode child = this.FirstChild; child != null; child = child.NextSibling)
					yield return child;
			}
		}

		public virtual string GetMkDocument()
		{
			return this.Url;
		}

		/// <summary>
		/// Asks the project's site for a service.
		/// </summary>
		public object GetService(Type type)
		{
			if (this.projectMgr == null || this.projectMgr.Site == null)
				return null;

			return this.projectMgr.Site.GetService(type);
		}

		public virtual void AddChild(HierarchyNode node)
		{
			node.Parent = this;
			node.NextSibling = null;
			if (this.FirstChild == null)
			{
				this.FirstChild = node;
				return;
			}

			HierarchyNode last = this.FirstChild;
			while (last.NextSibling != null)
				last = last.NextSibling;
			last.NextSibling = node;
		}

		public virtual void RemoveChild(HierarchyNode node)
		{
			if (this.FirstChild == node)
			{
				this.FirstChild = node.NextSibling;
			}
			else
			{
				for (HierarchyNode previous = this.FirstChild; previous != null; previous = previous.NextSibling)
				{
					if (previous.NextSibling == node)
					{
						previous.NextSibling = node.NextSibling;
						break;
					}
				}
			}
			node.Parent = null;
			node.NextSibling = null;
		}

		/// <summary>
		/// Takes the node out of the project file and the tree, deleting it from disk first when
		/// removeFromStorage is true, and tells the hierarchy's listeners.
		/// </summary>
		public virtual void Remove(bool removeFromStorage)
		{
			string path = this.Url;
			if (removeFromStorage)
				this.DeleteFromStorage(path);

			if (this.itemNode != null)
				this.itemNode.RemoveFromProjectFile();

			HierarchyNode parent = this.Parent;
			if (parent != null)
				parent.RemoveChild(this);

			this.projectMgr.OnItemDeleted(this);
			this.projectMgr.SaveProjectFile();
		}

		protected virtual void DeleteFromStorage(string path)
		{
		}

		protected virtual bool CanShowDefaultIcon()
		{
			return false;
		}

		/// <summary>
		/// Creates the object that the shell shows and hands to property pages for this node.
		/// </summary>
		protected virtual NodeProperties CreatePropertiesObject()
		{
			return new NodeProperties(this);
		}

		/// <summary>
		/// The value of one VSHPROPID of this node, or null when the node has none.
		/// </summary>
		public virtual object GetProperty(int propId)
		{
			switch (propId)
			{
				case (int)__VSHPROPID.VSHPROPID_Caption:
				case (int)__VSHPROPID.VSHPROPID_Name:
				case (int)__VSHPROPID.VSHPROPID_EditLabel:
					return this.Caption;
				case (int)__VSHPROPID.VSHPROPID_SaveName:
					return this.GetMkDocument();
				case (int)__VSHPROPID.VSHPROPID_Parent:
					return this.Parent == null ? unchecked((int)VSConstants.VSITEMID_NIL) : unchecked((int)this.Parent.ID);
				case (int)__VSHPROPID.VSHPROPID_FirstChild:
				case (int)__VSHPROPID.VSHPROPID_FirstVisibleChild:
					return this.FirstChild == null ? unchecked((int)VSConstants.VSITEMID_NIL) : unchecked((int)this.FirstChild.ID);
				case (int)__VSHPROPID.VSHPROPID_NextSibling:
				case (int)__VSHPROPID.VSHPROPID_NextVisibleSibling:
					return this.NextSibling == null ? unchecked((int)VSConstants.VSITEMID_NIL) : unchecked((int)this.NextSibling.ID);
				case (int)__VSHPROPID.VSHPROPID_Root:
					return unchecked((int)VSConstants.VSITEMID_ROOT);
				case (int)__VSHPROPID.VSHPROPID_Expandable:
					return this.FirstChild != null;
				case (int)__VSHPROPID.VSHPROPID_IconIndex:
					return this.ImageIndex == NoImage ? null : (object)this.ImageIndex;
				case (int)__VSHPROPID.VSHPROPID_BrowseObject:
					if (this.nodeProperties == null)
						this.nodeProperties = this.CreatePropertiesObject();
					return this.nodeProperties;
			}
			return null;
		}

		/// <summary>
		/// Answers a property of the node with the given id.
		/// </summary>
		public virtual int GetProperty(uint itemId, int propId, out object propVal)
		{
			propVal = null;
			HierarchyNode node = this.projectMgr.NodeFromItemId(itemId);
			if (node == null)
				return VSConstants.E_INVALIDARG;

			propVal = node.GetProperty(propId);
			return propVal == null ? VSConstants.DISP_E_MEMBERNOTFOUND : VSConstants.S_OK;
		}

		/// <summary>
		/// What double-click and Enter do; nothing for a node that has no action.
		/// </summary>
		public virtual void DoDefaultAction()
		{
		}

		protected virtual int ExecCommandOnNode(Guid cmdGroup, uint cmd, uint nCmdexecopt, IntPtr pvaIn, IntPtr pvaOut)
		{
			return (int)Microsoft.VisualStudio.OLE.Interop.Constants.OLECMDERR_E_NOTSUPPORTED;
		}

		protected virtual int QueryStatusOnNode(Guid cmdGroup, uint cmd, IntPtr pCmdText, ref QueryStatusResult result)
		{
			return (int)Microsoft.VisualStudio.OLE.Interop.Constants.OLECMDERR_E_NOTSUPPORTED;
		}

		#region IVsUIHierarchy
		public virtual int SetSite(IOleServiceProvider site)
		{
			return VSConstants.E_NOTIMPL;
		}

		public virtual int GetSite(out IOleServiceProvider site)
		{
			site = this.projectMgr == null ? null : this.projectMgr.OleSite;
			return VSConstants.S_OK;
		}

		public virtual int QueryClose(out int canClose)
		{
			canClose = 1;
			return VSConstants.S_OK;
		}

		public virtual int Close()
		{
			return VSConstants.S_OK;
		}

		public virtual int GetGuidProperty(uint itemId, int propId, out Guid guid)
		{
			guid = Guid.Empty;
			if (propId == (int)__VSHPROPID.VSHPROPID_TypeGuid && itemId == VSConstants.VSITEMID_ROOT)
			{
				guid = this.projectMgr.ProjectGuid;
				return VSConstants.S_OK;
			}
			return VSConstants.DISP_E_MEMBERNOTFOUND;
		}

		public virtual int SetGuidProperty(uint itemId, int propId, ref Guid guid)
		{
			return VSConstants.E_NOTIMPL;
		}

		public virtual int SetProperty(uint itemId, int propId, object value)
		{
			return VSConstants.E_NOTIMPL;
		}

		public virtual int GetNestedHierarchy(uint itemId, ref Guid iidHierarchyNested, out IntPtr hierarchyNested, out uint itemIdNested)
		{
			hierarchyNested = IntPtr.Zero;
			itemIdNested = VSConstants.VSITEMID_NIL;
			return VSConstants.E_FAIL;
		}

		public virtual int GetCanonicalName(uint itemId, out string name)
		{
			HierarchyNode node = this.projectMgr.NodeFromItemId(itemId);
			name = node == null ? null : node.GetMkDocument();
			return node == null ? VSConstants.E_INVALIDARG : VSConstants.S_OK;
		}

		public virtual int ParseCanonicalName(string name, out uint itemId)
		{
			int found;
			return this.projectMgr.IsDocumentInProject(name, out found, null, out itemId);
		}

		public virtual int AdviseHierarchyEvents(IVsHierarchyEvents eventSink, out uint cookie)
		{
			cookie = this.projectMgr.HierarchyEventSinks.Add(eventSink);
			return VSConstants.S_OK;
		}

		public virtual int UnadviseHierarchyEvents(uint cookie)
		{
			this.projectMgr.HierarchyEventSinks.RemoveAt(cookie);
			return VSConstants.S_OK;
		}

		public virtual int QueryStatusCommand(uint itemId, ref Guid cmdGroup, uint cCmds, OLECMD[] cmds, IntPtr pCmdText)
		{
			HierarchyNode node = this.projectMgr.NodeFromItemId(itemId);
			if (node == null)
				return VSConstants.E_INVALIDARG;

			return node.QueryStatus(ref cmdGroup, cCmds, cmds, pCmdText);
		}

		public virtual int ExecCommand(uint itemId, ref Guid cmdGroup, uint cmdId, uint cmdExecOpt, IntPtr pvaIn, IntPtr pvaOut)
		{
			HierarchyNode node = this.projectMgr.NodeFromItemId(itemId);
			if (node == null)
				return VSConstants.E_INVALIDARG;

			// Solution Explorer's double-click and Enter on a node run its default action.
			if (cmdGroup == VSConstants.GUID_VsUIHierarchyWindowCmds &&
				(cmdId == (uint)VSConstants.VsUIHierarchyWindowCmdIds.UIHWCMDID_DoubleClick || cmdId == (uint)VSConstants.VsUIHierarchyWindowCmdIds.UIHWCMDID_EnterKey))
			{
				node.DoDefaultAction();
				return VSConstants.S_OK;
			}

			return node.ExecCommandOnNode(cmdGroup, cmdId, cmdExecOpt, pvaIn, pvaOut);
		}

		public int Unused0() { return VSConstants.E_NOTIMPL; }
		public int Unused1() { return VSConstants.E_NOTIMPL; }
		public int Unused2() { return VSConstants.E_NOTIMPL; }
		public int Unused3() { return VSConstants.E_NOTIMPL; }
		public int Unused4() { return VSConstants.E_NOTIMPL; }
		#endregion

		#region IOleCommandTarget
		public virtual int QueryStatus(ref Guid cmdGroup, uint cCmds, OLECMD[] cmds, IntPtr pCmdText)
		{
			for (uint i = 0; i < cCmds; i++)
			{
				QueryStatusResult result = QueryStatusResult.NOTSUPPORTED;
				int hr = this.QueryStatusOnNode(cmdGroup, cmds[i].cmdID, pCmdText, ref result);
				if (hr < 0)
					return hr;

				cmds[i].cmdf = (uint)result;
			}
			return VSConstants.S_OK;
		}

		public virtual int Exec(ref Guid cmdGroup, uint cmdId, uint cmdExecOpt, IntPtr pvaIn, IntPtr pvaOut)
		{
			return this.ExecCommandOnNode(cmdGroup, cmdId, cmdExecOpt, pvaIn, pvaOut);
		}
		#endregion

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (this.isDisposed)
				return;

			if (disposing)
			{
				foreach (HierarchyNode child in new List<HierarchyNode>(this.Children))
					child.Dispose();
			}
			this.isDisposed = true;
		}
	}

	/// <summary>
	/// A folder of the project, listed by a Folder item or implied by the path of a file item.
	/// </summary>
	public class FolderNode : HierarchyNode
	{
		private readonly string relativePath;

		public FolderNode(ProjectNode root, string relativePath, ProjectElement element) : base(root, element)
		{
			this.relativePath = relativePath;
		}

		public override string Caption
		{
			get { return Path.GetFileName(this.relativePath); }
		}

		public override string Url
		{
			get { return this.ProjectMgr.GetFullPath(this.relativePath); }
		}

		internal void SetItem(ProjectElement element)
		{
			this.ItemNode = element;
		}
	}

	/// <summary>
	/// A file of the project, listed by a None, Compile or Content item.
	/// </summary>
	public class FileNode : HierarchyNode
	{
		public FileNode(ProjectNode root, ProjectElement element) : base(root, element)
		{
		}

		public override string Caption
		{
			get { return Path.GetFileName(this.Url); }
		}

		public virtual string FileName
		{
			get { return this.Caption; }
		}

		protected override bool CanShowDefaultIcon()
		{
			return File.Exists(this.Url);
		}

		protected override void DeleteFromStorage(string path)
		{
			if (File.Exists(path))
				File.Delete(path);
		}

		/// <summary>
		/// Opens the file in the editor, as IVsProject.OpenItem does.
		/// </summary>
		public override void DoDefaultAction()
		{
			IVsWindowFrame frame;
			Guid view = VSConstants.LOGVIEWID_Primary;
			this.ProjectMgr.OpenItem(this.ID, ref view, IntPtr.Zero, out frame);
		}

		/// <summary>
		/// Remove takes the file out of the project and leaves it on disk.
		/// </summary>
		protected override int ExecCommandOnNode(Guid cmdGroup, uint cmd, uint nCmdexecopt, IntPtr pvaIn, IntPtr pvaOut)
		{
			if (cmdGroup == VsMenus.guidStandardCommandSet97 && cmd == (uint)VSConstants.VSStd97CmdID.Remove)
			{
				this.Remove(false);
				return VSConstants.S_OK;
			}
			return base.ExecCommandOnNode(cmdGroup, cmd, nCmdexecopt, pvaIn, pvaOut);
		}

		protected override int QueryStatusOnNode(Guid cmdGroup, uint cmd, IntPtr pCmdText, ref QueryStatusResult result)
		{
			if (cmdGroup == VsMenus.guidStandardCommandSet97 && cmd == (uint)VSConstants.VSStd97CmdID.Remove)
			{
				result |= QueryStatusResult.SUPPORTED | QueryStatusResult.ENABLED;
				return VSConstants.S_OK;
			}
			return base.QueryStatusOnNode(cmdGroup, cmd, pCmdText, ref result);
		}
	}
}
