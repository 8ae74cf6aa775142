/*
 * Marks the const qualifier in an access chain. It carries no data of its own, only the source
 * span that the constructor hands to the base.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// const (as in Class.const.Name).
    /// </summary>
    [DebuggerDisplay("const")]
    public class ConstMemberAccessExpression : MemberAccessExpression
    {
        public ConstMemberAccessExpression(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
