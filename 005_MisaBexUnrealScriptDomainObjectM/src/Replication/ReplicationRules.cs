using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Replication
{
    /// <summary>
    /// This method specifies the pieces of data within an object that need to be sent over the network.
    /// </summary>
    [DebuggerDisplay("Replication Rules, Count: {Items.Count}")]
    public class ReplicationRules : BaseCollection<ReplicationRule>
    {
        /// <summary>
        /// Takes a single rule with its span; this class adds no members beyond the typed
        /// BaseCollection.
        /// </summary>
        public ReplicationRules(ReplicationRule replicationRule, ILexLocationEx currentLocationSpan)
            : base(replicationRule, currentLocationSpan)
        {
            
        }
    }
}
