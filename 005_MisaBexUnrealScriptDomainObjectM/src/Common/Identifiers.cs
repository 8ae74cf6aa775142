/*
 * Collection type for Identifier nodes, adding only a debugger summary and a single-element
 * constructor to BaseCollection.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Common
{
    [DebuggerDisplay("Identifiers, Count: {Items.Count}")]
    public class Identifiers : BaseCollection<Identifier>
    {
        /// <summary>
        /// Both the first element and its location span are passed to the base constructor
        /// unchanged.
        /// </summary>
        public Identifiers(Identifier identifierElement, ILexLocationEx currentLocationSpan) : base(
            identifierElement, currentLocationSpan)
        {
        }
    }
}
