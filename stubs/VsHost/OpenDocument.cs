// Stand-in for Visual Studio's document opener (IVsUIShellOpenDocument): opening a file in its
// standard editor reads it into a text buffer, kept as the open document of that path (opening it
// again keeps the buffer it has). There are no window frames here. Members the jobs do not call
// return E_NOTIMPL.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using IServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace VsHost
{
	public class OpenDocument : IVsUIShellOpenDocument
	{
		private readonly Dictionary<string, TextBuffer> documents = new Dictionary<string, TextBuffer>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// The open documents by full path.
		/// </summary>
		public IReadOnlyDictionary<string, TextBuffer> Documents
		{
			get { return this.documents; }
		}

		/// <summary>
		/// This stub ignores every argument but pszMkDocument, including the grfOpenStandard flags
		/// and punkDocDataExisting, which Visual Studio uses as the document data of the editor it
		/// opens, and it sets ppWindowFrame to null even on S_OK, where Visual Studio returns the
		/// frame it opened.
		/// </summary>
		public int OpenStandardEditor(uint grfOpenStandard, string pszMkDocument, ref Guid rguidLogicalView, string pszOwnerCaption, IVsUIHierarchy pHier, uint itemid, IntPtr punkDocDataExisting, IServiceProvider psp, out IVsWindowFrame ppWindowFrame)
		{
			ppWindowFrame = null;
			string path = Path.GetFullPath(pszMkDocument);
			if (!File.Exists(path))
				return VSConstants.E_INVALIDARG;
			if (!this.documents.ContainsKey(path))
				this.documents[path] = TextBuffer.Open(path);
			return VSConstants.S_OK;
		}

		#region not called
		public int IsDocumentOpen(IVsUIHierarchy pHierCaller, uint itemidCaller, string pszMkDocument, ref Guid rguidLogicalView, uint grfIDO, out IVsUIHierarchy ppHierOpen, uint[] pitemidOpen, out IVsWindowFrame ppWindowFrame, out int pfOpen) { ppHierOpen = null; ppWindowFrame = null; pfOpen = 0; return VSConstants.E_NOTIMPL; }
		public int IsDocumentInAProject(string pszMkDocument, out IVsUIHierarchy ppUIH, out uint pitemid, out IServiceProvider ppSP, out int pDocInProj) { ppUIH = null; pitemid = 0; ppSP = null; pDocInProj = 0; return VSConstants.E_NOTIMPL; }
		public int OpenDocumentViaProject(string pszMkDocument, ref Guid rguidLogicalView, out IServiceProvider ppSP, out IVsUIHierarchy ppHier, out uint pitemid, out IVsWindowFrame ppWindowFrame) { ppSP = null; ppHier = null; pitemid = 0; ppWindowFrame = null; return VSConstants.E_NOTIMPL; }
		public int OpenStandardPreviewer(uint ospOpenDocPreviewer, string pszURL, VSPREVIEWRESOLUTION resolution, uint dwReserved) { return VSConstants.E_NOTIMPL; }
		public int GetStandardEditorFactory(uint dwReserved, ref Guid pguidEditorType, string pszMkDocument, ref Guid rguidLogicalView, out string pbstrPhysicalView, out IVsEditorFactory ppEF) { pbstrPhysicalView = null; ppEF = null; return VSConstants.E_NOTIMPL; }
		public int MapLogicalView(ref Guid rguidEditorType, ref Guid rguidLogicalView, out string pbstrPhysicalView) { pbstrPhysicalView = null; return VSConstants.E_NOTIMPL; }
		public int OpenSpecificEditor(uint grfOpenSpecific, string pszMkDocument, ref Guid rguidEditorType, string pszPhysicalView, ref Guid rguidLogicalView, string pszOwnerCaption, IVsUIHierarchy pHier, uint itemid, IntPtr punkDocDataExisting, IServiceProvider pSPHierContext, out IVsWindowFrame ppWindowFrame) { ppWindowFrame = null; return VSConstants.E_NOTIMPL; }
		public int InitializeEditorInstance(uint grfIEI, IntPtr punkDocView, IntPtr punkDocData, string pszMkDocument, ref Guid rguidEditorType, string pszPhysicalView, ref Guid rguidLogicalView, string pszOwnerCaption, string pszEditorCaption, IVsUIHierarchy pHier, uint itemid, IntPtr punkDocDataExisting, IServiceProvider pSPHierContext, ref Guid rguidCmdUI, out IVsWindowFrame ppWindowFrame) { ppWindowFrame = null; return VSConstants.E_NOTIMPL; }
		public int IsSpecificDocumentViewOpen(IVsUIHierarchy pHierCaller, uint itemidCaller, string pszMkDocument, ref Guid rguidEditorType, string pszPhysicalView, uint grfIDO, out IVsUIHierarchy ppHierOpen, out uint pitemidOpen, out IVsWindowFrame ppWindowFrame, out int pfOpen) { ppHierOpen = null; pitemidOpen = 0; ppWindowFrame = null; pfOpen = 0; return VSConstants.E_NOTIMPL; }
		public int OpenDocumentViaProjectWithSpecific(string pszMkDocument, uint grfEditorFlags, ref Guid rguidEditorType, string pszPhysicalView, ref Guid rguidLogicalView, out IServiceProvider ppSP, out IVsUIHierarchy ppHier, out uint pitemid, out IVsWindowFrame ppWindowFrame) { ppSP = null; ppHier = null; pitemid = 0; ppWindowFrame = null; return VSConstants.E_NOTIMPL; }
		public int OpenCopyOfStandardEditor(IVsWindowFrame pWindowFrame, ref Guid rguidLogicalView, out IVsWindowFrame ppNewWindowFrame) { ppNewWindowFrame = null; return VSConstants.E_NOTIMPL; }
		public int GetFirstDefaultPreviewer(out string pbstrDefBrowserPath, out int pfIsInternalBrowser, out int pfIsSystemBrowser) { pbstrDefBrowserPath = null; pfIsInternalBrowser = pfIsSystemBrowser = 0; return VSConstants.E_NOTIMPL; }
		public int SearchProjectsForRelativePath(uint grfRPS, string pszRelPath, string[] pbstrAbsPath) { return VSConstants.E_NOTIMPL; }
		public int AddStandardPreviewer(string pszExePath, string pszDisplayName, int fUseDDE, string pszDDEService, string pszDDETopicOpenURL, string pszDDEItemOpenURL, string pszDDETopicActivate, string pszDDEItemActivate, uint aspAddPreviewerFlags) { return VSConstants.E_NOTIMPL; }
		#endregion
	}
}
