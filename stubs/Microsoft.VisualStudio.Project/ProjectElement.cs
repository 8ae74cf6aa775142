// Stand-in for ProjectElement and NodeProperties of the Managed Package Framework for Projects
// (MPFProj): an item of the project file (an MSBuild item element), and the properties object of a
// node that the shell hands to property pages.
using System.Xml;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Project
{
	public sealed class ProjectElement
	{
		private readonly XmlElement item;

		internal ProjectElement(XmlElement item)
		{
			this.item = item;
		}

		/// <summary>
		/// Include is the item's attribute; other metadata are its child elements.
		/// </summary>
		public string GetMetadata(string name)
		{
			if (name == "Include")
				return this.item.GetAttribute("Include");

			foreach (XmlNode child in this.item.ChildNodes)
			{
				if (child.LocalName == name)
					return child.InnerText;
			}
			return string.Empty;
		}

		/// <summary>
		/// Takes the item out of its ItemGroup; an ItemGroup left empty goes too.
		/// </summary>
		internal void RemoveFromProjectFile()
		{
			XmlNode group = this.item.ParentNode;
			if (group == null)
				return;

			group.RemoveChild(this.item);
			if (!group.HasChildNodes && group.ParentNode != null)
				group.ParentNode.RemoveChild(group);
		}
	}

	public class NodeProperties : LocalizableProperties, IVsBrowseObject
	{
		private readonly HierarchyNode node;

		public NodeProperties(HierarchyNode node)
		{
			this.node = node;
		}

		public HierarchyNode Node
		{
			get { return this.node; }
		}

		public int GetProjectItem(out IVsHierarchy hierarchy, out uint itemId)
		{
			hierarchy = this.node.ProjectMgr;
			itemId = this.node.ID;
			return VSConstants.S_OK;
		}
	}
}
