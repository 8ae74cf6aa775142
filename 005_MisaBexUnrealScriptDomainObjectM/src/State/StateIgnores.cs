/*
 * Holds the ignores list of a state as a node wrapping one Identifiers collection.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.State
{
    /// <summary>
    /// ignores Name, Name...; the functions a state ignores.
    /// </summary>
    [DebuggerDisplay("ignores {Identifiers}")]
    public class StateIgnores : BaseElement
    {
        public StateIgnores(Identifiers identifiers, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The list is stored as a single child and not as separate identifiers; the
            // constructor does no null check of its own.
            Identifiers = AddChild(identifiers);
        }

        public Identifiers Identifiers { get; private set; }
    }
}
