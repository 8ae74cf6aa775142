using System;
using System.Collections.Generic;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
    /// <summary>
    /// Resolves a name used in code, or a chain of them (a.b.c), to its declaration. The first
    /// name is looked up among the locals and parameters of the function around it, then among the
    /// members of the scope and of the classes (or structs) it extends, then of the current class,
    /// and last among the names the whole project sees. Each further name is a member of the type
    /// of the one before. Names compare ignoring case.
    /// </summary>
    public class MemberAccessCodeNavigatorHelper : ICodeNavigatorHelper
    {
        private readonly TypeDeclarationCodeNavigatorHelper typeNavigator;

        public MemberAccessCodeNavigatorHelper(CodeDomBuilder codeDomBuilder)
        {
            CodeDomBuilder = codeDomBuilder;
            typeNavigator = new TypeDeclarationCodeNavigatorHelper(codeDomBuilder);
        }

        public CodeDomBuilder CodeDomBuilder { get; private set; }

        /// <summary>
        /// Resolves ctx.Identifier from ctx.NamespaceScope; null when a name is not found. The
        /// declaration found is a FunctionDeclarationStatement, a VariableIdentifier, a
        /// FunctionParameter, a struct, enum or const declaration statement, an EnumMember, a
        /// StateDeclarationStatement or a CompileUnit.
        /// </summary>
        public NavigationContext GetNavigationNode(NavigationContext ctx)
        {
            return Resolve(ctx, NameParts(ctx.Identifier), ctx.NamespaceScope, ctx.StopElement ?? ctx.Expression, true);
        }

        /// <summary>
        /// The names of an Identifier, a MultiPartIdentifier or an IdentifierAccessExpression.
        /// </summary>
        internal static IList<Identifier> NameParts(BaseElement element)
        {
            var access = element as IdentifierAccessExpression;
            if (access != null)
            {
                element = access.MultiPartIdentifier;
            }
            var identifier = element as Identifier;
            if (identifier != null)
            {
                return new[] { identifier };
            }
            var identifiers = element as MultiPartIdentifier;
            return identifiers != null ? identifiers.Items : new Identifier[0];
        }

        /// <summary>
        /// Resolves the chain of names up to the part that holds ctx.StopElement. The first name is
        /// looked up in scope when lookInScope is set, otherwise only as a member of the scope's
        /// type. Fills the context's NavigatedElement and NamespaceScope (the node of the class or
        /// struct the declaration belongs to, or the root-level node of a name the project sees);
        /// a "default", "static" or "const" part keeps what was found and sets DefinedModifier.
        /// </summary>
        internal NavigationContext Resolve(NavigationContext ctx, IList<Identifier> parts, NamespaceNode scope, BaseElement context, bool lookInScope)
        {
            BaseElement found = null;
            NamespaceNode foundIn = null;
            var typeScope = scope;
            var modifier = Modifiers.None;
            for (int i = 0; i < parts.Count; i++)
            {
                var partModifier = i > 0 || !lookInScope ? ModifierOf(parts[i].Name) : Modifiers.None;
                if (partModifier != Modifiers.None)
                {
                    modifier = partModifier;
                }
                else
                {
                    found = i == 0 && lookInScope ? FindInScope(parts[0].Name, scope, context, out foundIn) : FindMember(typeScope, parts[i].Name, out foundIn);
                    if (found == null)
                    {
                        return null;
                    }
                    modifier = Modifiers.None;
                    typeScope = new VariableDeclarationCodeNavigationHelper(CodeDomBuilder).FindNamespaceNode(found, null);
                }
                if (IsWithin(ctx.StopElement, parts[i]))
                {
                    break;
                }
            }
            if (found != null)
            {
                ctx.NavigatedElement = found;
                ctx.NamespaceScope = foundIn ?? CodeDomBuilder.Root;
            }
            else if (modifier == Modifiers.None)
            {
                return null;
            }
            ctx.DefinedModifier = modifier;
            return ctx;
        }

        /// <summary>
        /// The modifier a "default", "static" or "const" after a dot stands for.
        /// </summary>
        internal static Modifiers ModifierOf(string name)
        {
            if (string.Equals(name, "default", StringComparison.OrdinalIgnoreCase))
            {
                return Modifiers.Default;
            }
            if (string.Equals(name, "static", StringComparison.OrdinalIgnoreCase))
            {
                return Modifiers.Static;
            }
            return string.Equals(name, "const", StringComparison.OrdinalIgnoreCase) ? Modifiers.Const : Modifiers.None;
        }

        /// <summary>
        /// A member of the class or struct of the node, or of a class or struct it extends.
        /// </summary>
        internal BaseElement FindMember(NamespaceNode typeScope, string name, out NamespaceNode foundIn)
        {
            foundIn = null;
            var holder = typeScope != null ? typeScope.FirstCompileUnitElement ?? typeScope.FirstElement : null;
            var visited = new HashSet<BaseElement>();
            while (holder != null && visited.Add(holder))
            {
                foreach (var item in holder.FindScopeElements())
                {
                    if (string.Equals(item.GetNamespace(), name, StringComparison.OrdinalIgnoreCase))
                    {
                        foundIn = typeNavigator.FindDeclarationNode(holder) ?? typeScope;
                        return Declaration(item);
                    }
                }
                var extended = typeNavigator.FindNavigationNode(holder.GetExtendsForClass());
                holder = extended.IsRoot ? null : extended.FirstCompileUnitElement ?? extended.FirstElement;
            }
            return null;
        }

        internal static bool IsWithin(BaseElement element, BaseElement container)
        {
            for (; element != null; element = element.Parent)
            {
                if (ReferenceEquals(element, container))
                {
                    return true;
                }
            }
            return false;
        }

        private BaseElement FindInScope(string name, NamespaceNode scope, BaseElement context, out NamespaceNode foundIn)
        {
            foundIn = scope;
            if (context != null)
            {
                foreach (var local in context.GetAllLocalVariables())
                {
                    if (string.Equals(local.Key, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return local.Value;
                    }
                }
            }
            var classScope = context != null ? typeNavigator.FindDeclarationNode(context.FindCompileUnit()) : null;
            foreach (var node in new[] { scope, classScope })
            {
                var member = FindMember(node, name, out foundIn);
                if (member != null)
                {
                    return member;
                }
            }
            foundIn = CodeDomBuilder.Root.GetLocalNamespaceNode(name);
            return foundIn != null ? foundIn.FirstCompileUnitElement ?? foundIn.FirstElement : null;
        }

        /// <summary>
        /// Scope lists hold a function's declaration and a struct's or enum's type; references
        /// point at the statements that declare them.
        /// </summary>
        private static BaseElement Declaration(BaseElement item)
        {
            if ((item is BaseFunctionDeclaration && item.Parent is FunctionDeclarationStatement) ||
                ((item is StructType || item is EnumType) && item.Parent is CodeStatement))
            {
                return item.Parent;
            }
            return item;
        }
    }
}
