/*
 * Lets a Literal appear wherever an Expression is expected. The literal becomes the node's only
 * child, and the wrapper keeps no other state.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Literals;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// A literal used as an expression.
    /// </summary>
    [DebuggerDisplay("{Literal}")]
    public class LiteralExpression : Expression
    {
        public LiteralExpression(Literal literal, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Literal = AddChild(literal);
        }

        public Literal Literal { get; private set; }
    }
}
