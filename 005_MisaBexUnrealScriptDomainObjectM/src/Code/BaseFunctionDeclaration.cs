/*
 * Holds the parts that every function-like declaration shares, and answers kind and access
 * questions by scanning the specifier list. Each part is adopted as a child, so tree walks and
 * parent lookups reach it. A function also counts as a scope when GetNamespaceChain builds a
 * qualified name.
 */
using System.Linq;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Code
{
    /// <summary>
    /// What functions, events, delegates and operators share: parameters, return type, body and
    /// specifiers. The kind and the access level are read from the specifiers.
    /// </summary>
    public abstract class BaseFunctionDeclaration : BaseElement
    {
        protected BaseFunctionDeclaration(FunctionParameters parameters, TypeDeclaration returnType,
                                          CodeStatements statements, FunctionSpecifiers specifiers,
                                          FunctionSpecifier constSpecifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Any of these may be null, for example when there is no return type or no body;
            // AddChild then returns null and adds no child.
            Parameters = AddChild(parameters);
            ReturnType = AddChild(returnType);
            Statements = AddChild(statements);
            Specifiers = AddChild(specifiers);
            // ConstSpecifier is kept apart from Specifiers, and HasSpecifier does not look at it.
            ConstSpecifier = AddChild(constSpecifier);
        }

        public FunctionParameters Parameters { get; private set; }

        public TypeDeclaration ReturnType { get; private set; }

        public CodeStatements Statements { get; private set; }

        public FunctionSpecifiers Specifiers { get; private set; }

        public FunctionSpecifier ConstSpecifier { get; private set; }

        public bool IsOperator
        {
            // Any one of the three operator specifiers is enough; a declaration with only
            // PreOperator yields true.
            get { return HasSpecifier(FunctionSpecifierTypes.Operator, FunctionSpecifierTypes.PreOperator, FunctionSpecifierTypes.PostOperator); }
        }

        public bool IsEvent
        {
            get { return HasSpecifier(FunctionSpecifierTypes.Event); }
        }

        public bool IsDelegate
        {
            get { return HasSpecifier(FunctionSpecifierTypes.Delegate); }
        }

        public bool IsPrivate
        {
            get { return HasSpecifier(FunctionSpecifierTypes.Private); }
        }

        public bool IsProtected
        {
            get { return HasSpecifier(FunctionSpecifierTypes.Protected); }
        }

        /// <summary>
        /// Functions are public unless declared private or protected.
        /// </summary>
        public bool IsPublic
        {
            // Public is derived rather than read: a Public specifier is never checked, and a
            // function with no specifiers at all counts as public.
            get { return !IsPrivate && !IsProtected; }
        }

        private bool HasSpecifier(params FunctionSpecifierTypes[] types)
        {
            // When Specifiers is null, every query gives false; Any stops at the first item whose
            // Type is in types.
            return Specifiers != null && Specifiers.Items.Any(x => types.Contains(x.Type));
        }
    }
}
