/*
 * Represents a ternary expression as three child expressions. The constructor sets all three, and
 * each property keeps the value AddChild returns. Because the setters are private, the branches
 * cannot be swapped or replaced after the node is built.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// Condition ? TrueExpression : FalseExpression
    /// </summary>
    [DebuggerDisplay("{Condition} ? {TrueExpression} : {FalseExpression}")]
    public class ConditionalExpression : Expression
    {
        public ConditionalExpression(Expression condition, Expression trueExpression, Expression falseExpression,
                                     ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The order is condition first, then the true branch, then the false branch, so the
            // three operands are added in the order they appear in the source.
            Condition = AddChild(condition);
            TrueExpression = AddChild(trueExpression);
            FalseExpression = AddChild(falseExpression);
        }

        public Expression Condition { get; private set; }

        public Expression TrueExpression { get; private set; }

        public Expression FalseExpression { get; private set; }
    }
}
