// Stand-in for LocalizableProperties and SettingsPage of the Managed Package Framework for Projects
// (MPFProj): a project property page. The shell hands it the nodes' properties objects
// (SetObjects), from which it takes the project (ProjectMgr) and binds the page's properties; Apply
// writes them back. Activated in a window, it shows the page's browsable properties in a property
// grid there, whose edits go through the page's setters.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Project
{
	public class LocalizableProperties
	{
		public virtual string GetClassName()
		{
			return this.GetType().FullName;
		}
	}

	public abstract class SettingsPage : LocalizableProperties, IPropertyPage, IDisposable
	{
		private ProjectNode project;
		private IPropertyPageSite site;
		private bool dirty;
		private PropertyGrid grid;

		[Browsable(false)]
		public string Name { get; set; }

		[Browsable(false)]
		public ProjectNode ProjectMgr
		{
			get { return this.project; }
		}

		/// <summary>
		/// A change of the flag is told to the page's site, which then offers Apply.
		/// </summary>
		protected bool IsDirty
		{
			get { return this.dirty; }
			set
			{
				if (this.dirty == value)
					return;

				this.dirty = value;
				if (this.site != null)
					this.site.OnStatusChange((uint)(value ? PROPPAGESTATUS.PROPPAGESTATUS_DIRTY : PROPPAGESTATUS.PROPPAGESTATUS_CLEAN));
			}
		}

		protected abstract void BindProperties();

		protected abstract int ApplyChanges();

		#region IPropertyPage
		public virtual void SetPageSite(IPropertyPageSite pageSite)
		{
			this.site = pageSite;
		}

		/// <summary>
		/// Takes the project from the first object that leads to one (a node, its properties object
		/// or any browse object) and binds the properties to it.
		/// </summary>
		public virtual void SetObjects(uint count, object[] objects)
		{
			this.project = null;
			for (int i = 0; objects != null && i < count && this.project == null; i++)
			{
				HierarchyNode node = objects[i] as HierarchyNode;
				NodeProperties properties = objects[i] as NodeProperties;
				IVsBrowseObject browseObject = objects[i] as IVsBrowseObject;
				if (properties != null)
				{
					node = properties.Node;
				}
				else if (node == null && browseObject != null)
				{
					IVsHierarchy hierarchy;
					uint itemId;
					if (browseObject.GetProjectItem(out hierarchy, out itemId) == VSConstants.S_OK)
						node = hierarchy as HierarchyNode;
				}
				if (node != null)
					this.project = node.ProjectMgr;
			}

			if (this.project != null)
				this.BindProperties();
		}

		public virtual int Apply()
		{
			return this.IsDirty ? this.ApplyChanges() : VSConstants.S_OK;
		}

		public virtual int IsPageDirty()
		{
			return this.IsDirty ? VSConstants.S_OK : VSConstants.S_FALSE;
		}

		public virtual void GetPageInfo(PROPPAGEINFO[] pageInfo)
		{
			PROPPAGEINFO info = new PROPPAGEINFO();
			info.cb = (uint)Marshal.SizeOf(typeof(PROPPAGEINFO));
			info.pszTitle = this.Name;
			pageInfo[0] = info;
		}

		/// <summary>
		/// Shows the page's properties in a property grid inside the frame's window, at rect.
		/// </summary>
		public virtual void Activate(IntPtr parent, RECT[] rect, int modal)
		{
			this.grid = new PropertyGrid { SelectedObject = this, ToolbarVisible = false };
			Control.FromHandle(parent).Controls.Add(this.grid);
			this.Move(rect);
		}

		public virtual void Deactivate()
		{
			if (this.grid == null)
				return;

			// Disposing the grid takes it out of the frame's window.
			this.grid.Dispose();
			this.grid = null;
		}

		/// <summary>
		/// SW_HIDE (0) hides the page, any other command shows it.
		/// </summary>
		public virtual void Show(uint cmdShow)
		{
			this.grid.Visible = cmdShow != 0;
		}

		public virtual void Move(RECT[] rect)
		{
			this.grid.Bounds = Rectangle.FromLTRB(rect[0].left, rect[0].top, rect[0].right, rect[0].bottom);
		}

		public virtual void Help(string helpDir)
		{
		}

		public virtual int TranslateAccelerator(MSG[] msg)
		{
			return VSConstants.S_FALSE;
		}
		#endregion

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			this.project = null;
			this.site = null;
		}
	}
}
