/*
 * Keeps a parenthesized expression as a node of its own, with the inner expression as its only
 * child. That way the parentheses survive in the tree.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// (Expression)
    /// </summary>
    [DebuggerDisplay("({Expression})")]
    public class ParenthesesExpression : Expression
    {
        public ParenthesesExpression(Expression expression, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Expression = AddChild(expression);
        }

        public Expression Expression { get; private set; }
    }
}
