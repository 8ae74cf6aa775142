using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using MisaBex.UnrealScriptPackage.LanguageService.TypeAndMemberDropDownBars;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing {
    /// <summary>
    /// A library node for one element of the code model: a class, struct or enum (a Classes node)
    /// or a member (a Members node). Its children are the element's members (the functions,
    /// states, variables, consts, structs and enums of a class, the variables of a struct, the
    /// members of an enum) and, for a class that other classes extend, a Derived Types node. The
    /// node leads to the element's name in the file Url.
    /// </summary>
    public class BaseElementAdapterUnrealScriptLibraryNode : UnrealScriptLibraryNode {
        protected readonly UnrealScriptLanguageService service;
        protected readonly CodeDomBuilder codeDomBuilder;
        protected readonly BaseElement element;

        public BaseElementAdapterUnrealScriptLibraryNode(UnrealScriptLanguageService service, CodeDomBuilder codeDomBuilder, string name, string url, BaseElement element)
            : base(name, GetNodeType(element), UnrealScriptLibraryNodeCapabilities.HasSourceContext, (CommandID)null) {
            this.service = service;
            this.codeDomBuilder = codeDomBuilder;
            this.element = element;
            Url = url;
            NameElement = CodeNavigator.ResolveNameElement(element);
            displayData.Image = displayData.SelectedImage = (ushort)UnrealScriptTypeAndMemberDropdownBars.GetIconIndex(element);
        }

        /// <summary>
        /// The element's name node (the element itself when it has none); its span is where the
        /// node leads.
        /// </summary>
        public BaseElement NameElement { get; private set; }

        /// <summary>
        /// The file the element was parsed from.
        /// </summary>
        public string Url { get; private set; }

        private static UnrealScriptLibraryNodeType GetNodeType(BaseElement element) {
            return element is CompileUnit || element is StructType || element is EnumType ||
                   element is StructDeclarationStatement || element is EnumDeclarationStatement
                ? UnrealScriptLibraryNodeType.Classes
                : UnrealScriptLibraryNodeType.Members;
        }

        /// <summary>
        /// The calls-from list of the function the element declares or names; null when it is
        /// none.
        /// </summary>
        internal UnrealScriptLibraryNode CallsFrom() {
            FunctionDeclaration function = element != null ? CallsFromLibraryNode.FunctionOf(codeDomBuilder, element) : null;
            return function != null ? new CallsFromLibraryNode(service, codeDomBuilder, function) : null;
        }

        protected override List<UnrealScriptLibraryNode> LoadChildren() {
            List<UnrealScriptLibraryNode> nodes = base.LoadChildren();
            if (element == null) {
                return nodes;
            }
            foreach (BaseElement member in element.FindScopeElements()) {
                nodes.Add(new BaseElementAdapterUnrealScriptLibraryNode(service, codeDomBuilder, member.ToString(), Url, member));
            }
            EnumType enumType = element as EnumType;
            if (enumType != null && enumType.Members != null) {
                foreach (BaseElement member in enumType.Members.Items) {
                    nodes.Add(new BaseElementAdapterUnrealScriptLibraryNode(service, codeDomBuilder, member.ToString(), Url, member));
                }
            }
            if (element is CompileUnit && codeDomBuilder != null && DerivedTypesLibraryNode.HasChildren(Name, codeDomBuilder)) {
                nodes.Add(new DerivedTypesLibraryNode(service, Name, codeDomBuilder));
            }
            return nodes;
        }

        /// <summary>
        /// The prefix is the kind of the element ("class", "function", "variable", ...).
        /// </summary>
        protected override string GetTextWithOwnership(VSTREETEXTOPTIONS tto) {
            if ((tto == VSTREETEXTOPTIONS.TTO_PREFIX || tto == VSTREETEXTOPTIONS.TTO_PREFIX2) && element != null) {
                return UnrealScriptTypeAndMemberDropdownBars.GetElementLabel(element) + " ";
            }
            return base.GetTextWithOwnership(tto);
        }

        protected override bool GetSourceContext(out string fileName, out uint line) {
            fileName = Url;
            line = NameElement != null ? (uint)NameElement.GetTextSpan().iStartLine : 0;
            return !string.IsNullOrEmpty(Url) && NameElement != null;
        }

        /// <summary>
        /// Opens the file and selects the element's name.
        /// </summary>
        protected override bool GoToSource(VSOBJGOTOSRCTYPE srcType) {
            string fileName;
            uint line;
            if (!GetSourceContext(out fileName, out line)) {
                return false;
            }
            IVsUIHierarchy hierarchy;
            uint itemId;
            IVsWindowFrame frame;
            IVsTextView view;
            VsShellUtilities.OpenDocument(service.Site, fileName, VSConstants.LOGVIEWID_Code, out hierarchy, out itemId, out frame, out view);
            if (view == null) {
                return false;
            }
            TextSpan span = NameElement.GetTextSpan();
            ErrorHandler.ThrowOnFailure(view.EnsureSpanVisible(span));
            ErrorHandler.ThrowOnFailure(view.SetSelection(span.iStartLine, span.iStartIndex, span.iEndLine, span.iEndIndex));
            return true;
        }
    }
}
