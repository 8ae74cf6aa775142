/*
 * Collection of the specifiers on one state declaration.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.State
{
    /// <summary>
    /// The specifiers of a state declaration.
    /// </summary>
    [DebuggerDisplay("State Specifiers, Count: {Items.Count}")]
    public class StateSpecifiers : BaseCollection<StateSpecifier>
    {
        /// <summary>
        /// A collection is always created with its first specifier, which goes to the
        /// BaseCollection constructor.
        /// </summary>
        public StateSpecifiers(StateSpecifier specifier, ILexLocationEx currentLocationSpan)
            : base(specifier, currentLocationSpan)
        {
        }
    }
}
