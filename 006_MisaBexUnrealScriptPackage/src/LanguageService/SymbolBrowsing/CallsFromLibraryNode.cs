using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptPackage.Common;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using System.Collections.Generic;

namespace MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing {
    /// <summary>
    /// A function in the call browser's calls-from view. As a list it holds the functions called
    /// in the function's body, each once, each call resolved to its declaration as go to
    /// definition resolves it; its nav info roots the view at the function again, so each listed
    /// function can be expanded the same way.
    /// </summary>
    public class CallsFromLibraryNode : BaseElementAdapterUnrealScriptLibraryNode {
        public CallsFromLibraryNode(UnrealScriptLanguageService service, CodeDomBuilder codeDomBuilder, FunctionDeclaration function)
            : base(service, codeDomBuilder, function.ToString(), function.FindCompileUnit().GetFileNameFromTag(), function) {
        }

        /// <summary>
        /// The calls-from list of the function that the first node of the nav info declares or
        /// names; an empty list when it is none.
        /// </summary>
        public static UnrealScriptLibraryNode ForNavInfo(IVsNavInfo navInfo) {
            IVsEnumNavInfoNodes nodes;
            IVsNavInfoNode[] node = new IVsNavInfoNode[1];
            uint fetched;
            if (navInfo.EnumCanonicalNodes(out nodes) == VSConstants.S_OK && nodes.Reset() == VSConstants.S_OK &&
                nodes.Next(1, node, out fetched) == VSConstants.S_OK) {
                BaseElementAdapterUnrealScriptLibraryNode element = node[0] as BaseElementAdapterUnrealScriptLibraryNode;
                UnrealScriptLibraryNode callsFrom = element != null ? element.CallsFrom() : null;
                if (callsFrom != null) {
                    return callsFrom;
                }
            }
            return new UnrealScriptLibraryNode("Calls From", UnrealScriptLibraryNodeType.Members);
        }

        /// <summary>
        /// The function an element declares (the name in its declaration) or names (a call or any
        /// other use, resolved as go to definition resolves it); null for any other element.
        /// </summary>
        internal static FunctionDeclaration FunctionOf(CodeDomBuilder codeDomBuilder, BaseElement element) {
            if (element is Identifier && element.Parent is FunctionDeclaration) {
                return (FunctionDeclaration)element.Parent;
            }
            BaseElement declaration;
            Modifiers modifier;
            new CodeNavigator(codeDomBuilder).FindReferedElement(element, CodeNavigator.NavigateTo.Definition, out declaration, out modifier);
            FunctionDeclarationStatement statement = declaration as FunctionDeclarationStatement;
            return statement != null ? statement.FunctionDeclaration as FunctionDeclaration : null;
        }

        protected override List<UnrealScriptLibraryNode> LoadChildren() {
            List<UnrealScriptLibraryNode> nodes = new List<UnrealScriptLibraryNode>();
            List<BaseElement> calls = new List<BaseElement>();
            HashSet<FunctionDeclaration> called = new HashSet<FunctionDeclaration>();
            element.Gather(calls, x => x is MethodInvokationExpression);
            foreach (MethodInvokationExpression call in calls) {
                // The called name is the last identifier of the member access: TakeHit in
                // Hero.TakeHit(30).
                List<BaseElement> names = new List<BaseElement>();
                call.MemberAccess.Gather(names, x => x is Identifier);
                FunctionDeclaration callee = names.Count > 0 ? FunctionOf(codeDomBuilder, names[names.Count - 1]) : null;
                if (callee != null && called.Add(callee)) {
                    nodes.Add(new CallsFromLibraryNode(service, codeDomBuilder, callee));
                }
            }
            return nodes;
        }

        protected override IVsNavInfo GetNavInfo() {
            return new ElementsNavInfo(service, codeDomBuilder, new List<BaseElement> { NameElement });
        }
    }
}
