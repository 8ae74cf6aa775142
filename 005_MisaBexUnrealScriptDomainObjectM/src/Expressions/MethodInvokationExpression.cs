/*
 * Represents a call as a callee plus an argument collection, both set once as children.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// MemberAccess(Parameters): a call.
    /// </summary>
    [DebuggerDisplay("{MemberAccess}(...)")]
    public class MethodInvokationExpression : Expression
    {
        /// <summary>
        /// MemberAccess is typed as MemberAccessExpression, so the callee can only be a name, type
        /// or qualifier node. It cannot be, say, an index or parenthesized expression.
        /// </summary>
        public MethodInvokationExpression(MemberAccessExpression memberAccess, Expressions parameters,
                                          ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            MemberAccess = AddChild(memberAccess);
            Parameters = AddChild(parameters);
        }

        public MemberAccessExpression MemberAccess { get; private set; }

        public Expressions Parameters { get; private set; }
    }
}
