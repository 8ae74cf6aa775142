/*
 * Marks the global qualifier in an access chain. It holds nothing beyond its span and relies on
 * the MemberAccessExpression base for everything else.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// global (as in global.Function()).
    /// </summary>
    [DebuggerDisplay("global")]
    public class GlobalMemberAccessExpression : MemberAccessExpression
    {
        public GlobalMemberAccessExpression(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
