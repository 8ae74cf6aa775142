/*
 * Represents one state modifier as a node holding a StateSpecifierTypes value.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.State
{
    /// <summary>
    /// auto or simulated.
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class StateSpecifier : BaseElement
    {
        public StateSpecifier(StateSpecifierTypes type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Type is a plain enum value, so unlike most nodes here it is not passed through
            // AddChild.
            Type = type;
        }

        public StateSpecifierTypes Type { get; private set; }
    }
}
