/*
 * Statement node for a const declaration that stores its name and value expression and takes its
 * namespace from the identifier.
 */
using System;
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// Const declaration
    /// </summary>
    [DebuggerDisplay("const {Identifier.Name}")]
    public class ConstDeclarationStatement : CodeStatement
    {
        private Identifier _identifier;
        private Expression _valueExpression;

        public ConstDeclarationStatement(Identifier identifier, Expression valueExpression, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Both children pass through AddChild in this order, identifier before value, and the
            // properties keep what it returns.
            Identifier = AddChild(identifier);
            ValueExpression = AddChild(valueExpression);
        }

        public Identifier Identifier
        {
            get { return _identifier; }
            private set { _identifier = value; }
        }

        public Expression ValueExpression
        {
            get { return _valueExpression; }
            private set { _valueExpression = value; }
        }

        public override String GetNamespace()
        {
            // An identifier that is null, or that yields a null or empty namespace, falls back to
            // the base namespace; otherwise the identifier's namespace is fetched again and
            // returned.
            return string.IsNullOrEmpty(Identifier?.GetNamespace()) ? base.GetNamespace() : Identifier.GetNamespace();
        }

        public override string ToString()
        {
            // With an identifier present, the text is the result of GetNamespace, which can still
            // be the base namespace if the identifier's own is empty.
            return Identifier != null ? GetNamespace() : base.ToString();
        }
    }
}
