/*
 * Models the super or global qualifier of a call as a member-access node, so it can stand wherever
 * other member accesses do.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// super or global with its optional class: super(Class).
    /// </summary>
    [DebuggerDisplay("{CallingSpecifier}")]
    public class CallingSpecifierMemberAccessExpression : MemberAccessExpression
    {
        public CallingSpecifierMemberAccessExpression(FunctionCallingSpecifier callingSpecifier,
                                                      ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The specifier is the only child this class adds; a null argument leaves the node
            // without a specifier.
            CallingSpecifier = AddChild(callingSpecifier);
        }

        public FunctionCallingSpecifier CallingSpecifier { get; private set; }
    }
}
