using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// LeftValue Operator RightValue, for every binary operator. The parser passes the operator, then
    /// the right operand, then the left one.
    /// </summary>
    [DebuggerDisplay("{LeftValue} {Operator} {RightValue}")]
    public class ArithmeticExpression : Expression
    {
        public ArithmeticExpression(Operator @operator, Expression rightValue, Expression leftValue,
                                    ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Operator = AddChild(@operator);
            RightValue = AddChild(rightValue);
            LeftValue = AddChild(leftValue);
        }

        public Operator Operator { get; private set; }

        public Expression RightValue { get; private set; }

        public Expression LeftValue { get; private set; }
    }
}
