/*
 * Models a plain assignment; ObjectDefaultProperty.Class reads these nodes to find which class a
 * subobject names.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// LeftValue = RightValue
    /// </summary>
    [DebuggerDisplay("{LeftValue} = {RightValue}")]
    public class AssignmentExpression : Expression
    {
        public AssignmentExpression(Expression leftValue, Expression rightValue, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Unlike ArithmeticExpression, the operands arrive left first; tree walks sort
            // children by source span in either case.
            LeftValue = AddChild(leftValue);
            RightValue = AddChild(rightValue);
        }

        public Expression LeftValue { get; private set; }

        public Expression RightValue { get; private set; }
    }
}
