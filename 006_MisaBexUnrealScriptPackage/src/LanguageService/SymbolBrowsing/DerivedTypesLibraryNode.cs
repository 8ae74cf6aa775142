/*
 * Builds the "Derived Types" node of the UnrealScript symbol browser, whose children are the
 * classes that extend a given class name. Both HasChildren and LoadChildren walk the namespace
 * nodes under the CodeDomBuilder root and read only the first compile unit of each. They compare
 * its extends identifier to the class name, ignoring case. HasChildren stops at the first match,
 * while LoadChildren adds one adapter node per match to the list from the base class.
 */
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing {
    public class DerivedTypesLibraryNode : UnrealScriptLibraryNode {
        /// <summary>
        /// Matched against each unit's extends text ignoring case, so "Actor" also matches "actor".
        /// </summary>
        private string classKindName;
        private CodeDomBuilder codeDomBuilder;
        private UnrealScriptLanguageService service;

        public DerivedTypesLibraryNode(UnrealScriptLanguageService service, string classKindName, CodeDomBuilder codeDomBuilder) : base("Derived Types", UnrealScriptLibraryNodeType.Hierarchy, UnrealScriptLibraryNodeCapabilities.None, (CommandID)null) {
            this.service = service;
            this.codeDomBuilder = codeDomBuilder;
            this.classKindName = classKindName;
            displayData.Image = 202;
            displayData.SelectedImage = 201;
        }

        /// <summary>
        /// Static, so a caller can check for derived classes before creating a node; returns false
        /// when the root has no nodes or none match.
        /// </summary>
        public static bool HasChildren(string classKindName, CodeDomBuilder codeDomBuilder) {
            CompileUnit firstCompileUnitElement;
            MultiPartIdentifier extendsForClass;
            foreach (KeyValuePair<IdentifierNode, NamespaceNode> node in codeDomBuilder.Root.Nodes) {
                firstCompileUnitElement = node.Value.FirstCompileUnitElement;
                if (firstCompileUnitElement != null) {
                    extendsForClass = firstCompileUnitElement.GetExtendsForClass();
                    if (extendsForClass == null) {
                        continue;
                    }

                    // extendsForClass is known non-null here, so its ToString text is compared;
                    // the true argument makes the comparison case-insensitive.
                    if (string.Compare(((extendsForClass != null) ? extendsForClass.ToString() : null), classKindName, true) == 0) {
                        return true;
                    }
                }
            }

            return false;
        }

        internal void AddNode(IList<UnrealScriptLibraryNode> children, UnrealScriptLibraryNode node) {
            // Locks the list instance itself, so it only excludes other code that locks the same
            // list.
            lock (children) {
                children.Add(node);
            }
        }

        internal void RemoveNode(IList<UnrealScriptLibraryNode> children, UnrealScriptLibraryNode node) {
            lock (children) {
                children.Remove(node);
            }
        }

        protected override List<UnrealScriptLibraryNode> LoadChildren() {
            List<UnrealScriptLibraryNode> nodes = base.LoadChildren();
            foreach (KeyValuePair<IdentifierNode, NamespaceNode> node in codeDomBuilder.Root.Nodes) {
                CompileUnit compileUnit = node.Value.FirstCompileUnitElement;
                if (compileUnit != null) {
                    MultiPartIdentifier extendsForClass = compileUnit.GetExtendsForClass();
                    if (extendsForClass == null) {
                        continue;
                    }
                    if (string.Compare(((extendsForClass != null) ? extendsForClass.ToString() : null), classKindName, true) == 0) {
                        // Each child is named by the namespace key and carries the file name taken
                        // from the compile unit's tag.
                        AddNode(nodes, new BaseElementAdapterUnrealScriptLibraryNode(service, codeDomBuilder, node.Key.Name, compileUnit.GetFileNameFromTag(), compileUnit));
                    }
                }
            }

            return nodes;
        }
    }
}
