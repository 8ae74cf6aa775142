/*
 * Wraps the member assignments of a parenthesized struct value in one Expressions child. Apart
 * from its span, the node has no other state.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// A struct value in default properties: (Member=Value, ...).
    /// </summary>
    [DebuggerDisplay("(...)")]
    public class InitializeObjectDefaultPropertyExpression : Expression
    {
        public InitializeObjectDefaultPropertyExpression(Expressions expressions, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The whole list is stored as a single child, so the separate assignments are reached
            // through this collection and not directly under the node.
            Expressions = AddChild(expressions);
        }

        public Expressions Expressions { get; private set; }
    }
}
