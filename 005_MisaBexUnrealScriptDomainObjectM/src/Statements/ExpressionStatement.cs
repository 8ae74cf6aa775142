/*
 * Statement node that wraps one expression used as a statement, an expression followed by a
 * semicolon.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// Any expression followed by a semicolon
    /// </summary>
    [DebuggerDisplay("Statement: {CurrentLocationSpan.Text}")]
    public class ExpressionStatement : CodeStatement
    {
        private Expression _expression;

        public ExpressionStatement(Expression expression, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The expression is kept as AddChild returns it; the debugger text comes from the
            // source span, not from the expression.
            Expression = AddChild(expression);
        }

        public Expression Expression
        {
            get { return _expression; }
            private set { _expression = value; }
        }
    }
}
