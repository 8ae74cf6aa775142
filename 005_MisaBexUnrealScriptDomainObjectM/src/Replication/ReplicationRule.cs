/*
 * Represents one replication rule: a condition Expression together with the list of identifiers it
 * governs. Both parts are passed through AddChild in that order.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Replication
{
    /// <summary>
    /// if (Expression) Identifiers; the variables replicated when the condition holds.
    /// </summary>
    [DebuggerDisplay("if ({Expression}) {Identifiers}")]
    public class ReplicationRule : BaseElement
    {
        public ReplicationRule(Expression expression, Identifiers identifiers, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Expression = AddChild(expression);
            // A rule keeps a single Identifiers collection, so it holds every name listed after
            // one condition together in one place.
            Identifiers = AddChild(identifiers);
        }

        public Expression Expression { get; private set; }

        public Identifiers Identifiers { get; private set; }
    }
}
