/*
 * Marks the static qualifier in an access chain. It carries only its span and has no children.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// static (as in static.Function()).
    /// </summary>
    [DebuggerDisplay("static")]
    public class StaticMemberAccessExpression : MemberAccessExpression
    {
        public StaticMemberAccessExpression(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
