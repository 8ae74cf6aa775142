/*
 * Each node is both a tree item and, for the browser, the list of its own children. Children are
 * loaded once by Children through the virtual LoadChildren, which derived nodes extend. The
 * browser addresses a child by index, and every per-item call resolves it through GetChild. For
 * the list under an item, GetList2 hands out a FilterView copy, which holds only the children of
 * the requested types while keeping the original child objects. Source, navigation and text come
 * from virtual methods that derived nodes override; the many members returning E_NOTIMPL leave
 * those features off.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;

namespace MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing {
    /// <summary>
    /// A node of the library's tree. As an object list it lists its children: the browser asks a
    /// node for the text, glyph and source of each child by index, and for the list under a child
    /// (GetList2), which holds those of the child's children whose node type is one of the types
    /// asked for. Children are loaded by LoadChildren when first needed.
    /// </summary>
    [DebuggerDisplay("{name} ({type})")]
    public class UnrealScriptLibraryNode : IVsSimpleObjectList2, IVsNavInfoNode {
        /// <summary>
        /// The kinds of list a node belongs to; the values are the browser's list types.
        /// </summary>
        [Flags]
        public enum UnrealScriptLibraryNodeType {
            None = 0,
            /// <summary>
            /// Because each value equals the browser's constant, ListType and pllt are cast
            /// straight to and from this enum and tested with bitwise and.
            /// </summary>
            Hierarchy = (int)_LIB_LISTTYPE.LLT_HIERARCHY,
            Classes = (int)_LIB_LISTTYPE.LLT_CLASSES,
            Members = (int)_LIB_LISTTYPE.LLT_MEMBERS,
            References = (int)_LIB_LISTTYPE.LLT_REFERENCES,
        }

        /// <summary>
        /// What the browser may do with a node; the values are the browser's list capabilities.
        /// </summary>
        [Flags]
        public enum UnrealScriptLibraryNodeCapabilities {
            None = (int)_LIB_LISTCAPABILITIES.LLC_NONE,
            HasSourceContext = (int)_LIB_LISTCAPABILITIES.LLC_HASSOURCECONTEXT,
        }

        /// <summary>
        /// This index stands for the list itself. GetCategoryField2 reads it as this node, and
        /// LocateNavInfoNode returns it when nothing matches.
        /// </summary>
        private const uint NullIndex = 0xFFFFFFFF;

        private string name;
        private readonly UnrealScriptLibraryNodeType type;
        private readonly UnrealScriptLibraryNodeCapabilities capabilities;
        private readonly CommandID contextMenu;
        /// <summary>
        /// This field is not readonly because the first read of Children replaces it with
        /// LoadChildren's list; it is also the lock object.
        /// </summary>
        private List<UnrealScriptLibraryNode> children = new List<UnrealScriptLibraryNode>();
        /// <summary>
        /// It is set before LoadChildren runs, so a read of Children from inside LoadChildren on
        /// the same thread returns the current list instead of loading again.
        /// </summary>
        private bool childrenLoaded;
        /// <summary>
        /// FilterView copies it to views and GetDisplayData hands it out; derived nodes set its
        /// image fields.
        /// </summary>
        protected VSTREEDISPLAYDATA displayData;

        public UnrealScriptLibraryNode(string name, UnrealScriptLibraryNodeType type)
            : this(name, type, UnrealScriptLibraryNodeCapabilities.None, null) {
        }

        public UnrealScriptLibraryNode(string name, UnrealScriptLibraryNodeType type, UnrealScriptLibraryNodeCapabilities capabilities, CommandID contextMenu) {
            this.name = name;
            this.type = type;
            this.capabilities = capabilities;
            this.contextMenu = contextMenu;
        }

        public string Name {
            get { return name; }
        }

        /// <summary>
        /// The children, loaded on first use.
        /// </summary>
        protected IList<UnrealScriptLibraryNode> Children {
            get {
                lock (children) {
                    if (!childrenLoaded) {
                        childrenLoaded = true;
                        // The base LoadChildren returns this same list, so children added earlier
                        // by AddChild stay and a derived node's additions go after them.
                        children = LoadChildren();
                    }
                    return children;
                }
            }
        }

        /// <summary>
        /// After loading, this appends to the loaded list.
        /// </summary>
        internal void AddChild(UnrealScriptLibraryNode node) {
            lock (children) {
                children.Add(node);
            }
        }

        /// <summary>
        /// The list of children; the base gives those added so far, and derived nodes add theirs to it.
        /// </summary>
        protected virtual List<UnrealScriptLibraryNode> LoadChildren() {
            return children;
        }

        /// <summary>
        /// A node with the same name, type and capabilities whose children are this node's children
        /// that are of one of the types asked for and, when given, accepted by filter.
        /// </summary>
        internal UnrealScriptLibraryNode FilterView(UnrealScriptLibraryNodeType listType, Func<UnrealScriptLibraryNode, bool> filter) {
            // Only the view is a plain node; its children are the original objects, so their
            // overrides (source context, go to source, nav info) keep working.
            UnrealScriptLibraryNode view = new UnrealScriptLibraryNode(name, type, capabilities, contextMenu);
            view.displayData = displayData;
            // Marked loaded so the view never runs LoadChildren and keeps just the filtered
            // children.
            view.childrenLoaded = true;
            foreach (UnrealScriptLibraryNode child in Children) {
                // With listType Classes|Members, a class node and a function node both pass, while
                // a References request keeps neither.
                if ((child.type & listType) != 0 && (filter == null || filter(child))) {
                    view.children.Add(child);
                }
            }
            return view;
        }

        /// <summary>
        /// The node's text: its name, without prefix.
        /// </summary>
        protected virtual string GetTextWithOwnership(VSTREETEXTOPTIONS tto) {
            // The base adds no kind prefix, only the bare name.
            if (tto == VSTREETEXTOPTIONS.TTO_PREFIX || tto == VSTREETEXTOPTIONS.TTO_PREFIX2) {
                return String.Empty;
            }
            return name;
        }

        protected void Rename(string newName, uint flags) {
            name = newName;
        }

        /// <summary>
        /// The file and zero-based line the node stands for; false when it stands for no source.
        /// </summary>
        protected virtual bool GetSourceContext(out string fileName, out uint line) {
            fileName = null;
            line = 0;
            return false;
        }

        /// <summary>
        /// Opens the source the node stands for; false when it stands for none.
        /// </summary>
        protected virtual bool GoToSource(VSOBJGOTOSRCTYPE srcType) {
            return false;
        }

        /// <summary>
        /// The nav info the browser roots a view at for this node; null when it has none.
        /// </summary>
        protected virtual IVsNavInfo GetNavInfo() {
            return null;
        }

        private UnrealScriptLibraryNode GetChild(uint index) {
            IList<UnrealScriptLibraryNode> list = Children;
            // The uint comparison makes any index past the end, NullIndex included, give null,
            // which callers turn into E_INVALIDARG or E_FAIL.
            return index < (uint)list.Count ? list[(int)index] : null;
        }

        #region IVsNavInfoNode Members
        public int get_Name(out string pbstrName) {
            // The name and type given here are what LocateNavInfoNode matches against.
            pbstrName = name;
            return VSConstants.S_OK;
        }

        public int get_Type(out uint pllt) {
            pllt = (uint)type;
            return VSConstants.S_OK;
        }
        #endregion

        #region IVsSimpleObjectList2 Members
        public int GetItemCount(out uint pCount) {
            // Counting forces the children to load.
            pCount = (uint)Children.Count;
            return VSConstants.S_OK;
        }

        /// <summary>
        /// The list can do what any of its items can.
        /// </summary>
        public int GetCapabilities2(out uint pgrfCapabilities) {
            // The flags are the union of the children's: one child with HasSourceContext marks the
            // whole list as having source context.
            pgrfCapabilities = 0;
            foreach (UnrealScriptLibraryNode child in Children) {
                pgrfCapabilities |= (uint)child.capabilities;
            }
            return VSConstants.S_OK;
        }

        public int GetFlags(out uint pFlags) {
            pFlags = 0;
            return VSConstants.S_OK;
        }

        public int UpdateCounter(out uint pCurUpdate) {
            // A list never reports a change; growth is reported by the library's counter.
            pCurUpdate = 0;
            return VSConstants.S_OK;
        }

        public int GetDisplayData(uint index, VSTREEDISPLAYDATA[] pData) {
            UnrealScriptLibraryNode child = GetChild(index);
            if (child == null) {
                return VSConstants.E_INVALIDARG;
            }
            // The child's display data struct is copied into the caller's array.
            pData[0] = child.displayData;
            return VSConstants.S_OK;
        }

        public int GetTextWithOwnership(uint index, VSTREETEXTOPTIONS tto, out string pbstrText) {
            UnrealScriptLibraryNode child = GetChild(index);
            pbstrText = child != null ? child.GetTextWithOwnership(tto) : null;
            return child != null ? VSConstants.S_OK : VSConstants.E_INVALIDARG;
        }

        public int GetTipTextWithOwnership(uint index, VSTREETOOLTIPTYPE eTipType, out string pbstrText) {
            UnrealScriptLibraryNode child = GetChild(index);
            // The tooltip is the default text, the name without prefix, whatever tip type is asked
            // for.
            pbstrText = child != null ? child.GetTextWithOwnership(VSTREETEXTOPTIONS.TTO_DEFAULT) : null;
            return child != null ? VSConstants.S_OK : VSConstants.E_INVALIDARG;
        }

        public int GetCategoryField2(uint index, int Category, out uint pfCatField) {
            // NullIndex asks about this list node, any other index about a child.
            UnrealScriptLibraryNode node = index == NullIndex ? this : GetChild(index);
            pfCatField = 0;
            if (node == null) {
                return VSConstants.E_INVALIDARG;
            }
            switch ((LIB_CATEGORY)Category) {
                case LIB_CATEGORY.LC_LISTTYPE:
                    pfCatField = (uint)node.type;
                    return VSConstants.S_OK;
                case LIB_CATEGORY.LC_VISIBILITY:
                    pfCatField = (uint)_LIBCAT_VISIBILITY.LCV_VISIBLE;
                    return VSConstants.S_OK;
            }
            // Any other category is reported as not implemented, unlike the library, which answers
            // zero.
            return VSConstants.E_NOTIMPL;
        }

        public int GetExpandable3(uint index, uint ListTypeExcluded, out int pfExpandable) {
            UnrealScriptLibraryNode child = GetChild(index);
            pfExpandable = 0;
            if (child == null) {
                return VSConstants.E_INVALIDARG;
            }
            // An item is expandable when any of its own children has a type outside the excluded
            // ones. If all its children are Members and Members is excluded, it is not expandable.
            // This loads the child's children.
            foreach (UnrealScriptLibraryNode grandChild in child.Children) {
                if (((uint)grandChild.type & ~ListTypeExcluded) != 0) {
                    pfExpandable = 1;
                    break;
                }
            }
            return VSConstants.S_OK;
        }

        public int GetList2(uint index, uint ListType, uint flags, VSOBSEARCHCRITERIA2[] pobSrch, out IVsSimpleObjectList2 ppIVsSimpleObjectList2) {
            UnrealScriptLibraryNode child = GetChild(index);
            // Only the type filters the child's list; the search criteria passed here are not
            // used.
            ppIVsSimpleObjectList2 = child != null ? child.FilterView((UnrealScriptLibraryNodeType)ListType, null) : null;
            return child != null ? VSConstants.S_OK : VSConstants.E_INVALIDARG;
        }

        public int GetNavInfoNode(uint index, out IVsNavInfoNode ppNavInfoNode) {
            // The child is itself an IVsNavInfoNode, so it is returned directly.
            ppNavInfoNode = GetChild(index);
            return ppNavInfoNode != null ? VSConstants.S_OK : VSConstants.E_INVALIDARG;
        }

        public int LocateNavInfoNode(IVsNavInfoNode pNavInfoNode, out uint pulIndex) {
            pulIndex = NullIndex;
            string nodeName;
            uint nodeType;
            if (pNavInfoNode == null || pNavInfoNode.get_Name(out nodeName) != VSConstants.S_OK || pNavInfoNode.get_Type(out nodeType) != VSConstants.S_OK) {
                return VSConstants.E_INVALIDARG;
            }
            IList<UnrealScriptLibraryNode> list = Children;
            for (int i = 0; i < list.Count; i++) {
                // A child matches when its type shares a bit with the node's type and its name is
                // equal ignoring case; the first match wins.
                if (((uint)list[i].type & nodeType) != 0 && string.Equals(list[i].name, nodeName, StringComparison.OrdinalIgnoreCase)) {
                    pulIndex = (uint)i;
                    return VSConstants.S_OK;
                }
            }
            // When nothing matches, the call fails and the index stays NullIndex.
            return VSConstants.E_FAIL;
        }

        public int GetSourceContextWithOwnership(uint index, out string pbstrFilename, out uint pulLineNum) {
            UnrealScriptLibraryNode child = GetChild(index);
            pbstrFilename = null;
            pulLineNum = 0;
            // The call fails both for a bad index and for a child without source.
            return child != null && child.GetSourceContext(out pbstrFilename, out pulLineNum) ? VSConstants.S_OK : VSConstants.E_FAIL;
        }

        public int CanGoToSource(uint index, VSOBJGOTOSRCTYPE SrcType, out int pfOK) {
            UnrealScriptLibraryNode child = GetChild(index);
            string fileName;
            uint line;
            // Going to source is offered exactly when the child has a source context; the call
            // itself always succeeds.
            pfOK = child != null && child.GetSourceContext(out fileName, out line) ? 1 : 0;
            return VSConstants.S_OK;
        }

        public int GoToSource(uint index, VSOBJGOTOSRCTYPE SrcType) {
            UnrealScriptLibraryNode child = GetChild(index);
            return child != null && child.GoToSource(SrcType) ? VSConstants.S_OK : VSConstants.E_FAIL;
        }

        public int GetContextMenu(uint index, out Guid pclsidActive, out int pnMenuId, out IOleCommandTarget ppCmdTrgtActive) {
            UnrealScriptLibraryNode child = GetChild(index);
            pclsidActive = Guid.Empty;
            pnMenuId = 0;
            ppCmdTrgtActive = null;
            // Without a command ID there is no context menu to report.
            if (child == null || child.contextMenu == null) {
                return VSConstants.E_NOTIMPL;
            }
            pclsidActive = child.contextMenu.Guid;
            pnMenuId = child.contextMenu.ID;
            return VSConstants.S_OK;
        }

        public int OnClose(VSTREECLOSEACTIONS[] ptca) {
            return VSConstants.S_OK;
        }

        public int CanDelete(uint index, out int pfOK) {
            // Delete and rename are refused by answering no, and DoDelete and DoRename report not
            // implemented.
            pfOK = 0;
            return VSConstants.S_OK;
        }

        public int CanRename(uint index, string pszNewName, out int pfOK) {
            pfOK = 0;
            return VSConstants.S_OK;
        }

        public int DoDelete(uint index, uint grfFlags) {
            return VSConstants.E_NOTIMPL;
        }

        public int DoRename(uint index, string pszNewName, uint grfFlags) {
            return VSConstants.E_NOTIMPL;
        }

        public int CountSourceItems(uint index, out IVsHierarchy ppHier, out uint pItemid, out uint pcItems) {
            ppHier = null;
            pItemid = 0;
            pcItems = 0;
            return VSConstants.E_NOTIMPL;
        }

        public int GetMultipleSourceItems(uint index, uint grfGSI, uint cItems, VSITEMSELECTION[] rgItemSel) {
            return VSConstants.E_NOTIMPL;
        }

        public int GetNavInfo(uint index, out IVsNavInfo ppNavInfo) {
            UnrealScriptLibraryNode child = GetChild(index);
            ppNavInfo = child != null ? child.GetNavInfo() : null;
            // A child without nav info is reported as not implemented rather than as an invalid
            // index.
            return ppNavInfo != null ? VSConstants.S_OK : VSConstants.E_NOTIMPL;
        }

        /// <summary>
        /// Descriptions, browse objects, properties, help, clipboard and drag-and-drop are all
        /// reported as not implemented.
        /// </summary>
        public int FillDescription2(uint index, uint grfOptions, IVsObjectBrowserDescription3 pobDesc) {
            return VSConstants.E_NOTIMPL;
        }

        public int GetBrowseObject(uint index, out object ppdispBrowseObj) {
            ppdispBrowseObj = null;
            return VSConstants.E_NOTIMPL;
        }

        public int GetUserContext(uint index, out object ppunkUserCtx) {
            ppunkUserCtx = null;
            return VSConstants.E_NOTIMPL;
        }

        public int GetProperty(uint index, int propid, out object pvar) {
            pvar = null;
            return VSConstants.E_NOTIMPL;
        }

        public int ShowHelp(uint index) {
            return VSConstants.E_NOTIMPL;
        }

        public int EnumClipboardFormats(uint index, uint grfFlags, uint celt, VSOBJCLIPFORMAT[] rgcfFormats, uint[] pcActual) {
            return VSConstants.E_NOTIMPL;
        }

        public int GetClipboardFormat(uint index, uint grfFlags, FORMATETC[] pFormatetc, STGMEDIUM[] pMedium) {
            return VSConstants.E_NOTIMPL;
        }

        public int GetExtendedClipboardVariant(uint index, uint grfFlags, VSOBJCLIPFORMAT[] pcfFormat, out object pvarFormat) {
            pvarFormat = null;
            return VSConstants.E_NOTIMPL;
        }

        public int QueryDragDrop(uint index, IDataObject pDataObject, uint grfKeyState, ref uint pdwEffect) {
            return VSConstants.E_NOTIMPL;
        }

        public int DoDragDrop(uint index, IDataObject pDataObject, uint grfKeyState, ref uint pdwEffect) {
            return VSConstants.E_NOTIMPL;
        }
        #endregion
    }
}
