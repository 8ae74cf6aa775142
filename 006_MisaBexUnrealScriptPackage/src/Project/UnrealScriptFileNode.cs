/*
 * Shows .uc and .uci files with their own icons in the project tree. It handles Delete on a file
 * by asking for confirmation and removing the file from disk. Other commands and extensions fall
 * through to the base file node.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Project;
using System;
using System.Windows;

namespace MisaBex.UnrealScriptPackage.Project
{
	public class UnrealScriptFileNode : FileNode
	{
		public UnrealScriptFileNode(ProjectNode root, ProjectElement element) : base(root, element)
		{
		}

		public override int ImageIndex
		{
			get
			{
				if (!this.CanShowDefaultIcon())
					return base.ImageIndex;

				String extension = System.IO.Path.GetExtension(this.FileName);
				// The extension match ignores case, so "Foo.UC" gets the same icon as "Foo.uc".
				if (String.Compare(extension, ".uc", true) == 0)
					return (int)UnrealScriptProjectImageName.File;

				if (String.Compare(extension, ".uci", true) == 0)
					return (int)UnrealScriptProjectImageName.IncludeFile;

				return base.ImageIndex;
			}
		}

		protected override int ExecCommandOnNode(Guid cmdGroup, uint cmd, uint nCmdexecopt, IntPtr pvaIn, IntPtr pvaOut)
		{
			// Exec on special filenode commands
			if (cmdGroup == VsMenus.guidStandardCommandSet97)
			{
				VSConstants.VSStd97CmdID cmdId = (VSConstants.VSStd97CmdID)cmd;
				if (cmdId == VSConstants.VSStd97CmdID.Delete)
				{
					if (this.ConfirmDelete())
						this.Remove(true);
					// S_OK is returned even when the user cancels, so the base node never handles
					// Delete itself.
					return VSConstants.S_OK;
				}
			}

			return base.ExecCommandOnNode(cmdGroup, cmd, nCmdexecopt, pvaIn, pvaOut);
		}

		/// <summary>
		/// The WPF confirmation of Delete, in a method of its own, so that the node's other
		/// commands do not need WPF.
		/// </summary>
		private bool ConfirmDelete()
		{
			return MessageBox.Show(string.Format("'{0}' will be deleted permanently", this.FileName), "Delete File", MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.OK;
		}

		protected override int QueryStatusOnNode(Guid cmdGroup, uint cmd, IntPtr pCmdText, ref QueryStatusResult result)
		{
			if (cmdGroup == VsMenus.guidStandardCommandSet97)
			{
				VSConstants.VSStd97CmdID cmdId = (VSConstants.VSStd97CmdID)cmd;
				if (cmdId == VSConstants.VSStd97CmdID.Delete)
				{
					// Delete is always offered and enabled for these files, matching the handling
					// in ExecCommandOnNode.
					result |= (QueryStatusResult.SUPPORTED | QueryStatusResult.ENABLED);
					return VSConstants.S_OK;
				}
			}

			return base.QueryStatusOnNode(cmdGroup, cmd, pCmdText, ref result);
		}
	}
}
