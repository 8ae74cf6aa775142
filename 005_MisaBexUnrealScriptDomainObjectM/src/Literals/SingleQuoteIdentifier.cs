/*
 * Node for a quoted name literal that holds a single Identifier and no other data. The shown code
 * never parses or checks the quoted text itself.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Literals
{
    /// <summary>
    /// A name literal: 'Name'.
    /// </summary>
    [DebuggerDisplay("'{Identifier.Name}'")]
    public class SingleQuoteIdentifier : Literal
    {
        public SingleQuoteIdentifier(Identifier identifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The identifier goes through AddChild, and whatever AddChild returns becomes the
            // Identifier property; the constructor does no null check of its own.
            Identifier = AddChild(identifier);
        }

        public Identifier Identifier { get; private set; }
    }
}
