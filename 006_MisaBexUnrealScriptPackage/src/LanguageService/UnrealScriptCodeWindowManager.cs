/*
 * Extends the editor's code-window handling with a document outline and updates to the Code
 * Definition window. GetOutline hosts a WPF DocumentOutlineControl for Visual Studio, and
 * ReleaseOutline drops it. Synchronize refills the outline's tree from the source's outlinings.
 * When the Code Definition window is visible, Synchronize also starts a Goto parse whose callback
 * points that window at the definition found. The outline field is the shared state: while it is
 * null, refreshing the tree does nothing.
 */
using System;
using System.IO;
using MisaBex.UnrealScriptPackage.EditorControls;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptPackage.Interfaces;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDefView;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace MisaBex.UnrealScriptPackage.LanguageService
{
    public class UnrealScriptCodeWindowManager : CodeWindowManager, IVsDocOutlineProvider, ICodeSynchronize 
    {
        /// <summary>
        /// Null when the service is unavailable; PopulateCodeDefWindow checks for this before using
        /// it.
        /// </summary>
        private IVsCodeDefView codeDefView;
        private CodeNavigator codeNavigator;
        
        /// <summary>
        /// Document outline window that is shown inside of the Visual Studio editor. Created lazily.
        /// </summary>
        private DocumentOutlineControl documentOutlineWindow;
        /// <summary>
        /// Tells us whether processing is happening or not
        /// </summary>
        private bool isProcessing;
        public UnrealScriptCodeWindowManager(UnrealScriptLanguageService language, CodeDomBuilder codeDomBuilder,
            IVsCodeWindow codeWindow, Source source)
            : base(language, codeWindow, source)
        {
            codeNavigator = new CodeNavigator(codeDomBuilder);
            codeDefView = language.GetService(typeof(SVsCodeDefView)) as IVsCodeDefView;
        }

        /// <summary>
        /// Wraps a new outline control in a WinForms ElementHost so that a window handle can be
        /// handed to Visual Studio. Each call replaces the stored control reference and records a
        /// usage event. No command target is supplied.
        /// </summary>
        public int GetOutline(out IntPtr phwnd, out IOleCommandTarget ppCmdTarget)
        {
            ElementHost host = new ElementHost();
            host.Dock = System.Windows.Forms.DockStyle.Fill;
            documentOutlineWindow = new DocumentOutlineControl();
            host.Child = documentOutlineWindow;
            MyGoogleAnalitics.SafeTrackEvent("Project", "OpenDocumentOutline", "Open Document Outline", 1);
            phwnd = host.Handle;
            ppCmdTarget = null;
            return VSConstants.S_OK;
        }

        /// <summary>
        /// The caption is the same for every nCaptionType and is built from the source file's name
        /// without its directory.
        /// </summary>
        public int GetOutlineCaption(VSOUTLINECAPTION nCaptionType, out string pbstrCaption)
        {
            pbstrCaption = "Document Outline for " + System.IO.Path.GetFileName(Source.GetFilePath());
            return VSConstants.S_OK;
        }

        public int OnOutlineStateChange(UInt32 dwMask, UInt32 dwState)
        {
            return VSConstants.S_OK;
        }

        public int ReleaseOutline(IntPtr hwnd, IOleCommandTarget pCmdTarget)
        {
            // Dropping the reference makes PopulateStructure a no-op until the outline is
            // requested again; the host GetOutline made for the window goes with it.
            documentOutlineWindow = null;
            // Control.FromHandle returns null for a handle no WinForms control owns, and the ?.
            // skips disposal in that case.
            System.Windows.Forms.Control.FromHandle(hwnd)?.Dispose();
            return VSConstants.S_OK;
        }

        /// <summary>
        /// isProcessing stops a nested call from starting a second refresh while one is running;
        /// the outline is rebuilt before the Code Definition parse is started.
        /// </summary>
        public virtual void Synchronize(IVsTextView textView, int line, int col)
        {
            if (isProcessing)
            {
                return;
            }

            isProcessing = true;
            PopulateStructure(textView);
            PopulateCodeDefWindow(textView, line, col);
            isProcessing = false;
        }

        /// <summary>
        /// Callback for the Goto parse: it asks the request's scope for the definition's location
        /// at the request's line and column, and a null or empty path leaves the Code Definition
        /// window unchanged.
        /// </summary>
        private void HandleCodeDefWindowResponse(ParseRequest req)
        {
            TextSpan span;
            var path = req.Scope.Goto(VSConstants.VSStd97CmdID.GotoDefn, req.View, req.Line, req.Col, out span);
            if (!string.IsNullOrEmpty(path))
            {
                codeDefView.SetContext(new UnrealScriptCodeDefViewContext(path, span, "code"));
            }
        }

        /// <summary>
        /// Nothing is parsed when the Code Definition window is missing or not visible; otherwise a
        /// parse runs with ParseReason.Goto and its result is handled by
        /// HandleCodeDefWindowResponse.
        /// </summary>
        private void PopulateCodeDefWindow(IVsTextView textView, int line, int col)
        {
            if (codeDefView == null || codeDefView.IsVisible() != VSConstants.S_OK)
            {
                return;
            }
            Source.BeginParse(line, col, new TokenInfo(), ParseReason.Goto, textView,
                HandleCodeDefWindowResponse);
        }

        private void PopulateStructure(IVsTextView textView)
        {
            if (documentOutlineWindow == null)
            {
                return;
            }
            // The control must contain a TreeView named DocumentStructure; otherwise the tree is
            // left as it is.
            var structureTreeView = (TreeView)documentOutlineWindow.FindName("DocumentStructure");
            if (structureTreeView == null)
            {
                return;
            }
            // The tree is cleared and rebuilt on each call, with one top-level item per outlining,
            // labelled by its ToString and tagged with the element.
            structureTreeView.Items.Clear();
            var declarations = CodeNavigator.GetAllOutlinings(Source);
            foreach (var blockItem in declarations)
            {
                var item = new TreeViewItem();
                item.Header = blockItem.ToString();
                item.Tag = blockItem;
                // Double-clicking scrolls the captured text view to the element's span and selects
                // it; ThrowOnFailure turns a failing HRESULT into an exception.
                item.MouseDoubleClick += (sender, e) =>
                {
                    var treeViewItem = sender as TreeViewItem;
                    var element = treeViewItem.Tag as BaseElement;
                    if (textView != null)
                    {
                        var span = element.GetTextSpan();
                        ErrorHandler.ThrowOnFailure(textView.EnsureSpanVisible(span));
                        ErrorHandler.ThrowOnFailure(textView.SetSelection(span.iStartLine, span.iStartIndex, span.iEndLine,
                            span.iEndIndex));
                        MyGoogleAnalitics.SafeTrackEvent("Project", "DocumentOutlineSelectTextSpan","Document Outline Select TextSpan", 1);
                    }
                };
                structureTreeView.Items.Add(item);

            }
        }
    }
}
