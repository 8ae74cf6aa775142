/*
 * Builds the root node of a symbol search result. It keeps the search criteria, and when its
 * children load it appends to the base children each UnrealScriptLibraryNode that the first
 * criterion's navigation info enumerates, such as nodes from ElementsNavInfo.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using System.Collections.Generic;
using static MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing.UnrealScriptLibraryNode;

namespace MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing {
    public class FoundReferences : UnrealScriptLibraryNode {
        private VSOBSEARCHCRITERIA2[] pobSrch;

        public FoundReferences(VSOBSEARCHCRITERIA2[] pobSrch)
            : base("Search Result", UnrealScriptLibraryNodeType.References) {
            this.pobSrch = pobSrch;
        }

        internal void AddNode(IList<UnrealScriptLibraryNode> children, UnrealScriptLibraryNode node) {
            // Locking on the list itself serializes this add with RemoveNode on the same list.
            lock(children) {
                children.Add(node);
            }
        }

        internal void RemoveNode(IList<UnrealScriptLibraryNode> children, UnrealScriptLibraryNode node) {
            lock(children) {
                children.Remove(node);
            }
        }

        protected override List<UnrealScriptLibraryNode> LoadChildren() {
            List<UnrealScriptLibraryNode> elements = base.LoadChildren();

            IVsEnumNavInfoNodes enumVsNavInfoNodes;
            // Only the first criterion is read, from its first node on. If canonical enumeration
            // does not return S_OK, just the base children are returned.
            if(this.pobSrch[0].pIVsNavInfo.EnumCanonicalNodes(out enumVsNavInfoNodes) == VSConstants.S_OK && enumVsNavInfoNodes.Reset() == VSConstants.S_OK) {
                uint pceltFetched;
                // A one-slot buffer fetches one node per call; the loop ends when Next returns
                // anything other than S_OK, such as S_FALSE at the end.
                IVsNavInfoNode[] rgelt = new IVsNavInfoNode[1];
                while(enumVsNavInfoNodes.Next((uint)rgelt.Length, rgelt, out pceltFetched) == VSConstants.S_OK) {
                    // Nodes of any other implementation are skipped rather than added.
                    UnrealScriptLibraryNode unrealScriptLibraryNode = rgelt[0] as UnrealScriptLibraryNode;
                    if(unrealScriptLibraryNode != null) {
                        this.AddNode(elements, unrealScriptLibraryNode);
                    }
                }
            }

            return elements;
        }
    }
}
