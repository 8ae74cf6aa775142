/*
 * Marks the default qualifier in an access chain. The node has no fields or children, only the
 * span that the constructor passes to MemberAccessExpression.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// default (as in default.Property).
    /// </summary>
    [DebuggerDisplay("default")]
    public class DefaultMemberAccessExpression : MemberAccessExpression
    {
        public DefaultMemberAccessExpression(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
