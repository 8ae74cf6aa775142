/*
 * Serves the symbol browsers from one tree whose root holds every node added through AddNode.
 * GetList2 picks the answer from the first search criterion. A criterion with nav info is answered
 * by the calls-from or references list. A criterion without nav info filters the root's children
 * by name, and a request without any criterion returns them by type alone. Each addition bumps the
 * update counter the browser reads.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using static MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing.UnrealScriptLibraryNode;

namespace MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing {
    /// <summary>
    /// A library for the object browser, the find-symbol results and the call browser, holding
    /// the nodes added to it under one root. A list asked for without a search criterion holds the
    /// root nodes of the types asked for; a reference search (a criterion that carries the
    /// references as nav info) gets a FoundReferences list of them, the call browser's calls-from
    /// request the functions that the nav info's function calls, and a search by name the root
    /// nodes whose name matches.
    /// </summary>
    public class UnrealScriptLibrary : IVsSimpleLibrary2 {
        /// <summary>
        /// The library's identity, handed back by GetGuid.
        /// </summary>
        private readonly Guid guid;
        private readonly UnrealScriptLibraryNode root;
        /// <summary>
        /// Incremented by each AddNode and reported by UpdateCounter, so a changed value shows the
        /// browser that the tree has grown since it last asked.
        /// </summary>
        private uint updateCount;

        public UnrealScriptLibrary(Guid libraryGuid) {
            guid = libraryGuid;
            // The root itself is never listed; only views of its children built by FilterView
            // reach the browser.
            root = new UnrealScriptLibraryNode(String.Empty, UnrealScriptLibraryNodeType.None);
        }

        /// <summary>
        /// Reported unchanged through GetLibFlags2; the code that creates the library sets it.
        /// </summary>
        public _LIB_FLAGS2 LibraryCapabilities { get; set; }

        public void AddNode(BaseElementAdapterUnrealScriptLibraryNode node) {
            // Nodes are appended under the root's lock with no check for duplicates.
            root.AddChild(node);
            updateCount++;
        }

        private static bool MatchesName(string name, VSOBSEARCHCRITERIA2 criterion) {
            // When the case-sensitive option is set, names must match exactly; otherwise ordinal
            // comparison ignores case.
            StringComparison comparison = (criterion.grfOptions & (uint)_VSOBSEARCHOPTIONS.VSOBSO_CASESENSITIVE) != 0
                ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // A null name becomes empty. That matches every name for a prefix or substring search,
            // but only empty names for a whole-word search.
            string searched = criterion.szName ?? String.Empty;
            switch (criterion.eSrchType) {
                case VSOBSEARCHTYPE.SO_ENTIREWORD:
                    return String.Equals(name, searched, comparison);
                case VSOBSEARCHTYPE.SO_PRESTRING:
                    return name.StartsWith(searched, comparison);
                default:
                    // Any other search type is a substring search: "Hit" matches "TakeHit".
                    return name.IndexOf(searched, comparison) >= 0;
            }
        }

        #region IVsSimpleLibrary2 Members
        public int GetGuid(out Guid pguidLib) {
            pguidLib = guid;
            return VSConstants.S_OK;
        }

        public int GetLibFlags2(out uint pgrfFlags) {
            pgrfFlags = (uint)LibraryCapabilities;
            return VSConstants.S_OK;
        }

        public int GetList2(uint ListType, uint flags, VSOBSEARCHCRITERIA2[] pobSrch, out IVsSimpleObjectList2 ppIVsSimpleObjectList2) {
            if (pobSrch != null && pobSrch.Length > 0) {
                // When nav info is present, the list type and the name in the criterion are not
                // used.
                if (pobSrch[0].pIVsNavInfo != null) {
                    ppIVsSimpleObjectList2 = (pobSrch[0].grfOptions & (uint)_VSOBSEARCHOPTIONS2.VSOBSO_CALLSFROM) != 0
                        ? CallsFromLibraryNode.ForNavInfo(pobSrch[0].pIVsNavInfo) : new FoundReferences(pobSrch);
                    return VSConstants.S_OK;
                }
                // Only the first criterion is read; the struct is copied so the lambda captures
                // the copy, not the array.
                VSOBSEARCHCRITERIA2 criterion = pobSrch[0];
                ppIVsSimpleObjectList2 = root.FilterView((UnrealScriptLibraryNodeType)ListType, node => MatchesName(node.Name, criterion));
                return VSConstants.S_OK;
            }
            // Without a criterion, every root child whose node type shares a bit with ListType is
            // listed.
            ppIVsSimpleObjectList2 = root.FilterView((UnrealScriptLibraryNodeType)ListType, null);
            return VSConstants.S_OK;
        }

        public int GetSeparatorStringWithOwnership(out string pbstrSeparator) {
            // Separates the parts of a qualified name, as in Hero.TakeHit.
            pbstrSeparator = ".";
            return VSConstants.S_OK;
        }

        public int GetSupportedCategoryFields2(int Category, out uint pgrfCatField) {
            switch ((LIB_CATEGORY)Category) {
                case LIB_CATEGORY.LC_LISTTYPE:
                    // These are the four node types the tree's nodes use.
                    pgrfCatField = (uint)(UnrealScriptLibraryNodeType.Hierarchy | UnrealScriptLibraryNodeType.Classes |
                                          UnrealScriptLibraryNodeType.Members | UnrealScriptLibraryNodeType.References);
                    return VSConstants.S_OK;
                case LIB_CATEGORY.LC_VISIBILITY:
                    pgrfCatField = (uint)_LIBCAT_VISIBILITY.LCV_VISIBLE;
                    return VSConstants.S_OK;
            }
            // Other categories report no fields but still succeed.
            pgrfCatField = 0;
            return VSConstants.S_OK;
        }

        public int UpdateCounter(out uint pCurUpdate) {
            pCurUpdate = updateCount;
            return VSConstants.S_OK;
        }

        /// <summary>
        /// Nav info is not built from symbol descriptions here; references and calls-from arrive
        /// with their nav info already made.
        /// </summary>
        public int CreateNavInfo(SYMBOL_DESCRIPTION_NODE[] rgSymbolNodes, uint ulcNodes, out IVsNavInfo ppNavInfo) {
            ppNavInfo = null;
            return VSConstants.E_NOTIMPL;
        }

        public int AddBrowseContainer(VSCOMPONENTSELECTORDATA[] pcdComponent, ref uint pgrfOptions, out string pbstrComponentAdded) {
            pbstrComponentAdded = null;
            return VSConstants.E_NOTIMPL;
        }

        public int RemoveBrowseContainer(uint dwReserved, string pszLibName) {
            return VSConstants.E_NOTIMPL;
        }

        public int GetBrowseContainersForHierarchy(IVsHierarchy pHierarchy, uint celt, VSBROWSECONTAINER[] rgBrowseContainers, uint[] pcActual) {
            return VSConstants.E_NOTIMPL;
        }

        /// <summary>
        /// Nothing is persisted; loading and saving both report success without touching the
        /// stream.
        /// </summary>
        public int LoadState(IStream pIStream, LIB_PERSISTTYPE lptType) {
            return VSConstants.S_OK;
        }

        public int SaveState(IStream pIStream, LIB_PERSISTTYPE lptType) {
            return VSConstants.S_OK;
        }
        #endregion
    }
}
