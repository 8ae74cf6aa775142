/*
 * Statement node for a class's replication block. It holds the block's rule list as one child.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Replication
{
    /// <summary>
    /// The replication block of a class.
    /// </summary>
    [DebuggerDisplay("replication")]
    public class Replication : CodeStatement
    {
        public Replication(ReplicationRules replicationRules, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            ReplicationRules = AddChild(replicationRules);
        }

        public ReplicationRules ReplicationRules { get; private set; }

        /// <summary>
        /// Returns fixed text whatever the rules are, so the output of ToString cannot tell two
        /// replication blocks apart.
        /// </summary>
        public override string ToString()
        {
            return "replication";
        }
    }
}
