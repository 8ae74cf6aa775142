using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// Left.Right: a member of the value of Left. The parser passes the right side first.
    /// </summary>
    [DebuggerDisplay("{Left}.{Right}")]
    public class DotExpression : Expression
    {
        public DotExpression(Expression right, Expression left, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Right = AddChild(right);
            Left = AddChild(left);
        }

        public Expression Right { get; private set; }

        public Expression Left { get; private set; }
    }
}
