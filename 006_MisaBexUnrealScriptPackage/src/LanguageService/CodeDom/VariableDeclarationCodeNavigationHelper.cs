using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptDomainObjectModel.Variable;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
    /// <summary>
    /// Finds the scope whose members follow "expr.": the class or struct that is the type of the
    /// declaration the expression stands for.
    /// </summary>
    public class VariableDeclarationCodeNavigationHelper
    {
        public VariableDeclarationCodeNavigationHelper(CodeDomBuilder codeDomBuilder)
        {
            CodeDomBuilder = codeDomBuilder;
        }

        public CodeDomBuilder CodeDomBuilder { get; private set; }

        /// <summary>
        /// The node of the element's type: a class or struct stands for itself; a variable, a
        /// parameter or a type gives its type, a function its return type. A dynamic array gives the
        /// built-in DynamicArray class, or its element type when ctx.ReturnGenericType is set. Null
        /// when the type is built in or unknown.
        /// </summary>
        public NamespaceNode FindNamespaceNode(BaseElement element, NavigationContext ctx)
        {
            var typeNavigator = new TypeDeclarationCodeNavigatorHelper(CodeDomBuilder);
            if (element is CompileUnit || element is StructDeclarationStatement || element is EnumDeclarationStatement)
            {
                return typeNavigator.FindDeclarationNode(element);
            }
            var type = GetDeclaredType(element);
            // A type written with specifiers wraps the type itself.
            while (type != null && type.GetType() == typeof(TypeDeclaration))
            {
                type = type.Prototype;
            }
            if (type is StructType || type is EnumType)
            {
                return typeNavigator.FindDeclarationNode(type);
            }
            var name = type != null ? CodeNavigator.ResolveParameterForNavigation(type, ctx) : null;
            var node = name != null ? typeNavigator.FindNavigationNode(name) : null;
            return node != null && !node.IsRoot ? node : null;
        }

        private static TypeDeclaration GetDeclaredType(BaseElement element)
        {
            // A variable's name sits in the list of names of its declaration.
            if (element is VariableIdentifier)
            {
                element = element.Parent != null ? element.Parent.Parent : null;
            }
            var statement = element as FunctionDeclarationStatement;
            if (statement != null)
            {
                element = statement.FunctionDeclaration;
            }
            var variable = element as VariableDeclaration;
            if (variable != null)
            {
                return variable.Type;
            }
            var parameter = element as FunctionParameter;
            if (parameter != null)
            {
                return parameter.Type;
            }
            var function = element as BaseFunctionDeclaration;
            if (function != null)
            {
                return function.ReturnType;
            }
            return element as TypeDeclaration;
        }
    }
}
