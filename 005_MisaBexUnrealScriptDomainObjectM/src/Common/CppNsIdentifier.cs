/*
 * Holds a sequence of Identifier elements in the shared base collection, adding only a debugger
 * label and a constructor.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Common
{
    [DebuggerDisplay("CppNsIdentifier, Count: {Items.Count}")]
    public class CppNsIdentifier : BaseCollection<Identifier>
    {
        /// <summary>
        /// Takes the first identifier with its location span and forwards both to the base.
        /// </summary>
        public CppNsIdentifier(Identifier identifierElement, ILexLocationEx currentLocationSpan) : base(identifierElement,
            currentLocationSpan)
        {

        }
    }
}
