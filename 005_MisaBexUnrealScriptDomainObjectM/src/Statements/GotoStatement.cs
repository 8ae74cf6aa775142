/*
 * Statement node for a goto that holds the target label as an Identifier. The shown code does not
 * check that the label exists.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// goto Label;
    /// </summary>
    [DebuggerDisplay("goto {Identifier.Name};")]
    public class GotoStatement : CodeStatement
    {
        public GotoStatement(Identifier identifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
        }

        public Identifier Identifier { get; private set; }
    }
}
