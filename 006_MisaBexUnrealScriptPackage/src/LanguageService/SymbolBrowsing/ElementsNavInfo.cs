/*
 * Turns a list of domain elements into browse-tree nodes for a symbol search and exposes them
 * through the navigation-info interfaces. The constructor wraps each element in a search-item node
 * and stores the array in one enumerator wrapper. The object is its own canonical-node enumerator,
 * so Next, Reset, Skip and Clone all forward to that wrapper. Presentation nodes and symbol type
 * are not implemented.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptPackage.Common;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using System;
using System.Collections.Generic;

namespace MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing {
    public class ElementsNavInfo : IVsNavInfo, IVsEnumNavInfoNodes {
        /// <summary>
        /// Holds the built nodes and the enumeration position that every enumerator call on this
        /// object forwards to.
        /// </summary>
        private UnrealScriptEnumImpl<IVsNavInfoNode, IVsEnumNavInfoNodes> enumWarpper;

        public ElementsNavInfo(UnrealScriptLanguageService service, CodeDomBuilder codeDomBuilde, List<BaseElement> baseElements) {
            // A null element list gives an empty node array, so enumeration yields nothing instead
            // of failing.
            List<UnrealScriptLibraryNode> elements = new List<UnrealScriptLibraryNode>(baseElements != null ? baseElements.Count : 0);
            if (baseElements != null) {
                SearchItemAdapterUnrealScriptLibraryNode unrealScriptLibraryNode;
                foreach (BaseElement be in baseElements) {
                    // The node's name is the element's ToString and its url is the file name of
                    // the element's compile unit; the node's constructor then relabels itself with
                    // position and line text.
                    unrealScriptLibraryNode = new SearchItemAdapterUnrealScriptLibraryNode(service, codeDomBuilde, be.ToString(),
                        be.FindCompileUnit().GetFileNameFromTag(), be);
                    elements.Add(unrealScriptLibraryNode);
                }
            }

            this.enumWarpper = new UnrealScriptEnumImpl<IVsNavInfoNode, IVsEnumNavInfoNodes>(elements.ToArray());
        }

        #region IVsNavInfo Members
        public int Clone(out IVsEnumNavInfoNodes ppEnum) {
            return this.enumWarpper.Clone(out ppEnum);
        }

        public int EnumCanonicalNodes(out IVsEnumNavInfoNodes ppEnum) {
            // Returns this object, not a copy, so the caller shares its position; FoundReferences
            // calls Reset before reading.
            ppEnum = this;
            return 0;
        }

        public int EnumPresentationNodes(uint dwFlags, out IVsEnumNavInfoNodes ppEnum) {
            ppEnum = null;
            return VSConstants.E_NOTIMPL;
        }

        public int GetLibGuid(out Guid pGuid) {
            pGuid = typeof(UnrealScriptObjectBrowser).GUID;
            return 0;
        }

        public int GetSymbolType(out uint pdwType) {
            pdwType = 0;
            return VSConstants.E_NOTIMPL;
        }
        #endregion

        #region IVsEnumNavInfoNodes Members
        public int Next(uint celt, IVsNavInfoNode[] rgelt, out uint pceltFetched) {
            return this.enumWarpper.Next(celt, rgelt, out pceltFetched);
        }

        public int Reset() {
            return this.enumWarpper.Reset();
        }

        public int Skip(uint celt) {
            return this.enumWarpper.Skip(celt);
        }
        #endregion
    }
}
