/*
 * Represents a unary operation as an Operator child and an operand child, plus a flag for the
 * postfix form. Two constructors differ only in whether they set that flag.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// Operator RightValue, or RightValue Operator when IsPostfix (x++).
    /// </summary>
    [DebuggerDisplay("{Operator} {RightValue}")]
    public class UnaryExpression : Expression
    {
        /// <summary>
        /// IsPostfix is never set here and stays false, so this overload always builds the prefix
        /// form.
        /// </summary>
        public UnaryExpression(Operator @operator, Expression rightValue, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Operator = AddChild(@operator);
            RightValue = AddChild(rightValue);
        }

        public UnaryExpression(Operator @operator, Expression rightValue, bool isPostfix,
                               ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Operator = AddChild(@operator);
            RightValue = AddChild(rightValue);
            // Only the flag records the order. For x++ the operand is still stored in RightValue
            // and the operator in Operator.
            IsPostfix = isPostfix;
        }

        public Operator Operator { get; private set; }

        public Expression RightValue { get; private set; }

        public bool IsPostfix { get; private set; }
    }
}
