using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using MisaBex.UnrealScriptDomainObjectModel.Unit;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
    /// <summary>
    /// Resolves a type name to its node of the name tree: a class, struct or enum, also written as
    /// "Class.Type", or as "Package.Class". Type names are looked up from the root, ignoring case.
    /// </summary>
    public class TypeDeclarationCodeNavigatorHelper : ICodeNavigatorHelper
    {
        /// <summary>
        /// The class that the ArrayBody resource declares for the built-in dynamic array; the
        /// grammar takes no keyword as a class name, so "class Array" cannot be written.
        /// </summary>
        private const string DynamicArrayClassName = "DynamicArray";

        public TypeDeclarationCodeNavigatorHelper(CodeDomBuilder codeDomBuilder)
        {
            CodeDomBuilder = codeDomBuilder;
        }

        public CodeDomBuilder CodeDomBuilder { get; private set; }

        /// <summary>
        /// Sets the context's NamespaceScope to the node of the type ctx.Identifier names; the root
        /// when there is none.
        /// </summary>
        public NavigationContext GetNavigationNode(NavigationContext ctx)
        {
            ctx.NamespaceScope = FindNavigationNode(ctx.Identifier);
            ctx.NavigatedElement = null;
            return ctx;
        }

        /// <summary>
        /// The node of the type that the element names: an Identifier, a MultiPartIdentifier, or a
        /// type node whose name CodeNavigator.ResolveParameterForNavigation gives. Returns the root
        /// when nothing matches.
        /// </summary>
        public NamespaceNode FindNavigationNode(BaseElement element)
        {
            var root = CodeDomBuilder.Root;
            var identifier = element as Identifier;
            var name = identifier != null ? identifier.Name : element is MultiPartIdentifier ? element.ToString() : null;
            if (identifier != null && identifier.Parent is DynamicArrayType)
            {
                // The "array" of array<T> names the built-in dynamic array.
                name = DynamicArrayClassName;
            }
            if (name == null)
            {
                var nameElement = element != null ? CodeNavigator.ResolveParameterForNavigation(element, null) : null;
                return nameElement != null && !ReferenceEquals(nameElement, element) ? FindNavigationNode(nameElement) : root;
            }
            if (name.Length == 0)
            {
                return root;
            }
            // The last part alone covers a class written with its package, "Engine.Actor".
            return root.Find(name) ?? root.GetLocalNamespaceNode(name.Substring(name.LastIndexOf('.') + 1)) ?? root;
        }

        /// <summary>
        /// The node of a declaration: a compile unit's class, a struct or an enum (its type or its
        /// declaration statement). Null when the declaration is not in the tree.
        /// </summary>
        public NamespaceNode FindDeclarationNode(BaseElement declaration)
        {
            var compileUnit = declaration as CompileUnit;
            if (compileUnit != null)
            {
                var className = compileUnit.GetClassName();
                return className != null ? CodeDomBuilder.Root.GetLocalNamespaceNode(className.Name) : null;
            }
            if ((declaration is StructType || declaration is EnumType) && declaration.Parent is CodeStatement)
            {
                declaration = declaration.Parent;
            }
            return declaration == null ? null
                : CodeDomBuilder.Root.Find(declaration.GetFullNamespace()) ?? CodeDomBuilder.Root.GetLocalNamespaceNode(declaration.GetNamespace());
        }
    }
}
