/*
 * Evaluation starts in GetNavigationNode, and Evaluate handles the first part of a chain in the
 * scope where the expression sits. Each later part after a dot goes to EvaluateMember in the scope
 * of TypeOf the part before it. Checks with IsWithin against ctx.StopElement stop the walk once
 * the part holding the stop element has been evaluated, so later parts are skipped. A single
 * NavigationContext is updated and returned all along the way. Name lookups go to memberNavigator,
 * class nodes to typeNavigator, and the type node of a declaration to variableNavigator.
 */
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
    /// <summary>
    /// Evaluates an expression left to right (a.b().c[0].d) up to the part that holds
    /// ctx.StopElement: each part after a dot is a member of the type of the part before it. The
    /// result is the declaration the last part stands for; for a value whose type is all there is
    /// to know (self, super, a cast, new, an array element) NavigatedElement is null and
    /// NamespaceScope is the node of that type. "default.", "static.", "const." and "global." keep
    /// the scope and set DefinedModifier.
    /// </summary>
    public class ExpressionNavigatorHelper : ICodeNavigatorHelper
    {
        /// <summary>
        /// All three helpers are built over the same CodeDomBuilder as this navigator.
        /// </summary>
        private readonly MemberAccessCodeNavigatorHelper memberNavigator;
        private readonly TypeDeclarationCodeNavigatorHelper typeNavigator;
        private readonly VariableDeclarationCodeNavigationHelper variableNavigator;

        public ExpressionNavigatorHelper(CodeDomBuilder codeDomBuilder)
        {
            memberNavigator = new MemberAccessCodeNavigatorHelper(codeDomBuilder);
            typeNavigator = new TypeDeclarationCodeNavigatorHelper(codeDomBuilder);
            variableNavigator = new VariableDeclarationCodeNavigationHelper(codeDomBuilder);
        }

        /// <summary>
        /// Evaluates ctx.Expression from ctx.NamespaceScope; null when a part does not resolve.
        /// </summary>
        public NavigationContext GetNavigationNode(NavigationContext ctx)
        {
            // Unwrapping an ExpressionStatement makes a whole statement and a bare expression
            // evaluate alike.
            var statement = ctx.Expression as ExpressionStatement;
            return Evaluate(ctx, statement != null ? statement.Expression : ctx.Expression, ctx.NamespaceScope);
        }

        private NavigationContext Evaluate(NavigationContext ctx, BaseElement expression, NamespaceNode scope)
        {
            var dot = expression as DotExpression;
            if (dot != null)
            {
                // With Pawn.Foo and the stop element on Pawn, the result is Pawn's own resolution.
                // With it on Foo, Foo is looked up in the node of Pawn's type.
                var left = Evaluate(ctx, dot.Left, scope);
                return left == null || MemberAccessCodeNavigatorHelper.IsWithin(ctx.StopElement, dot.Left) ? left : EvaluateMember(ctx, dot.Right, TypeOf(left));
            }
            var access = expression as IdentifierAccessExpression;
            if (access != null)
            {
                // The first name of a chain is looked up from the enclosing scope, not from a
                // type's node.
                return memberNavigator.Resolve(ctx, MemberAccessCodeNavigatorHelper.NameParts(access), scope, access, true);
            }
            var invocation = expression as MethodInvokationExpression;
            if (invocation != null)
            {
                var called = Evaluate(ctx, invocation.MemberAccess, scope);
                // A call of a class name that is no function, Pawn(Owner), is a cast to that class.
                var callee = invocation.MemberAccess as IdentifierAccessExpression;
                // A callee that resolved to a function is kept. Otherwise its name is tried as a
                // type, and only a node that has a compile unit element makes the call a cast,
                // whose result is that class's node.
                if (callee != null && (called == null || !(called.NavigatedElement is FunctionDeclarationStatement)))
                {
                    var castType = typeNavigator.FindNavigationNode(callee.MultiPartIdentifier);
                    if (castType.FirstCompileUnitElement != null)
                    {
                        return TypeResult(ctx, castType, Modifiers.None);
                    }
                }
                // When no cast applies, the call evaluates to whatever its callee resolved to,
                // null included.
                return called;
            }
            var index = expression as IndexAccessExpression;
            if (index != null)
            {
                var target = Evaluate(ctx, index.Target, scope);
                // In a[0].b with the stop element past a[0], a resolves to its declaration and
                // Element turns that into the node of the element type.
                return target == null || MemberAccessCodeNavigatorHelper.IsWithin(ctx.StopElement, index.Target) ? target : Element(ctx);
            }
            var parentheses = expression as ParenthesesExpression;
            if (parentheses != null)
            {
                // Parentheses are transparent: the inner expression is evaluated in the same
                // scope.
                return Evaluate(ctx, parentheses.Expression, scope);
            }
            var cast = expression as CastExpression;
            if (cast != null)
            {
                // The inner expression is evaluated only when the stop element lies in it.
                // Otherwise the cast's value is just its target type.
                return MemberAccessCodeNavigatorHelper.IsWithin(ctx.StopElement, cast.Expression) ? Evaluate(ctx, cast.Expression, scope)
                    : TypeResult(ctx, variableNavigator.FindNamespaceNode(cast.Type, null), Modifiers.None);
            }
            var typeAccess = expression as TypeMemberAccessExpression;
            if (typeAccess != null)
            {
                return TypeResult(ctx, variableNavigator.FindNamespaceNode(typeAccess.Type, null), Modifiers.None);
            }
            var creation = expression as NewExpression;
            if (creation != null)
            {
                // new class'Foo' names the class; new(...) SomeClass takes an expression of type class<Foo>.
                if (creation.ClassReference is TypeDeclaration)
                {
                    return TypeResult(ctx, variableNavigator.FindNamespaceNode(creation.ClassReference, null), Modifiers.None);
                }
                var classValue = Evaluate(ctx, creation.ClassReference, scope);
                return classValue != null ? TypeResult(ctx, TypeOf(classValue), Modifiers.None) : null;
            }
            var keyword = expression as KeywordExpression;
            if (keyword != null)
            {
                // Only self yields a type, the enclosing class; any other keyword gives null.
                return keyword.Type == KeywordExpTypes.Self ? TypeResult(ctx, ClassOf(expression), Modifiers.None) : null;
            }
            var callingSpecifier = expression as CallingSpecifierMemberAccessExpression;
            if (callingSpecifier != null && callingSpecifier.CallingSpecifier != null)
            {
                if (callingSpecifier.CallingSpecifier.Type != FunctionCallingSpecifierTypes.Super)
                {
                    // Any calling specifier other than super scopes to the enclosing class with
                    // the Global modifier.
                    return TypeResult(ctx, ClassOf(expression), Modifiers.Global);
                }
                // super(Actor) names the class; plain super is the class this one extends.
                var compileUnit = expression.FindCompileUnit();
                // A missing compile unit leaves superClass null for plain super.
                var superClass = callingSpecifier.CallingSpecifier.Identifier != null
                    ? (BaseElement)callingSpecifier.CallingSpecifier.Identifier
                    : compileUnit != null ? compileUnit.GetExtendsForClass() : null;
                return TypeResult(ctx, typeNavigator.FindNavigationNode(superClass), Modifiers.None);
            }
            var modifier = ModifierOf(expression);
            // A leading default., static., const. or global. stays in the enclosing class; any
            // other form is unresolvable and gives null.
            return modifier != Modifiers.None ? TypeResult(ctx, ClassOf(expression), modifier) : null;
        }

        /// <summary>
        /// Evaluates the part after a dot as a member of the type of the part before it.
        /// </summary>
        private NavigationContext EvaluateMember(NavigationContext ctx, BaseElement expression, NamespaceNode typeScope)
        {
            // ctx still holds the left part's result here. So for a.default.b, TypeOf gives b the
            // same scope that a's type gave, and only DefinedModifier changes.
            var modifier = ModifierOf(expression);
            if (modifier != Modifiers.None)
            {
                ctx.DefinedModifier = modifier;
                return ctx;
            }
            // A left part whose type could not be found leaves nothing to look the member up in.
            if (typeScope == null)
            {
                return null;
            }
            var access = expression as IdentifierAccessExpression;
            if (access != null)
            {
                return memberNavigator.Resolve(ctx, MemberAccessCodeNavigatorHelper.NameParts(access), typeScope, access, false);
            }
            var invocation = expression as MethodInvokationExpression;
            if (invocation != null)
            {
                // A call in member position resolves to the called member; its arguments are not
                // evaluated.
                return EvaluateMember(ctx, invocation.MemberAccess, typeScope);
            }
            var index = expression as IndexAccessExpression;
            if (index != null)
            {
                var target = EvaluateMember(ctx, index.Target, typeScope);
                return target == null || MemberAccessCodeNavigatorHelper.IsWithin(ctx.StopElement, index.Target) ? target : Element(ctx);
            }
            var dot = expression as DotExpression;
            if (dot != null)
            {
                var left = EvaluateMember(ctx, dot.Left, typeScope);
                // Nested dots in member position chain the same way as in Evaluate, each right
                // part in the type of its left.
                return left == null || MemberAccessCodeNavigatorHelper.IsWithin(ctx.StopElement, dot.Left) ? left : EvaluateMember(ctx, dot.Right, TypeOf(left));
            }
            // Any other form after a dot is unresolvable.
            return null;
        }

        /// <summary>
        /// The type of an element of the array (or of the value of any other type) the context
        /// holds.
        /// </summary>
        private NavigationContext Element(NavigationContext ctx)
        {
            if (ctx.NavigatedElement == null)
            {
                // A context that already holds only a type is returned unchanged.
                return ctx;
            }
            // The lookup gets a fresh context with ReturnGenericType set, so ctx is changed only
            // by TypeResult.
            return TypeResult(ctx, variableNavigator.FindNamespaceNode(ctx.NavigatedElement, new NavigationContext { ReturnGenericType = true }), Modifiers.None);
        }

        private NamespaceNode TypeOf(NavigationContext ctx)
        {
            // A declaration maps to the node of its type, while a type-only result is already its
            // own scope.
            return ctx.NavigatedElement != null ? variableNavigator.FindNamespaceNode(ctx.NavigatedElement, null) : ctx.NamespaceScope;
        }

        private NamespaceNode ClassOf(BaseElement expression)
        {
            // This is the node of the class whose compile unit contains the expression.
            return typeNavigator.FindDeclarationNode(expression.FindCompileUnit());
        }

        private static NavigationContext TypeResult(NavigationContext ctx, NamespaceNode node, Modifiers modifier)
        {
            // A null node or the root is no usable type, so the chain ends as unresolved.
            if (node == null || node.IsRoot)
            {
                return null;
            }
            // Overwriting the shared context drops the previous NavigatedElement; the caller
            // receives the same object back.
            ctx.NavigatedElement = null;
            ctx.NamespaceScope = node;
            ctx.DefinedModifier = modifier;
            return ctx;
        }

        private static Modifiers ModifierOf(BaseElement expression)
        {
            if (expression is DefaultMemberAccessExpression)
            {
                return Modifiers.Default;
            }
            if (expression is StaticMemberAccessExpression)
            {
                return Modifiers.Static;
            }
            if (expression is ConstMemberAccessExpression)
            {
                return Modifiers.Const;
            }
            // With none of the four matched, the result is None, which callers take to mean no
            // modifier applies.
            return expression is GlobalMemberAccessExpression ? Modifiers.Global : Modifiers.None;
        }
    }
}
