/*
 * Collection type for VariableIdentifier nodes, built on BaseCollection with nothing added beyond
 * construction and debugger display.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Variable
{
    [DebuggerDisplay("VariableIdentifiers, Count: {Items.Count}")]
    public class VariableIdentifiers : BaseCollection<VariableIdentifier>
    {
        /// <summary>
        /// The element and span are forwarded as given, so this class does no checks of its own.
        /// </summary>
        public VariableIdentifiers(VariableIdentifier variableIdentifierWithArraySize, ILexLocationEx currentLocationSpan) :
            base(variableIdentifierWithArraySize, currentLocationSpan)
        {
        }
    }
}
