/*
 * Statement node for return; it holds an optional Expression.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// return Expression; (Expression is null for a bare return).
    /// </summary>
    [DebuggerDisplay("return {Expression};")]
    public class ReturnStatement : CodeStatement
    {
        public ReturnStatement(Expression expression, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // A null expression is passed to AddChild like any other value; the constructor does
            // no check of its own.
            Expression = AddChild(expression);
        }

        public Expression Expression { get; private set; }
    }
}
