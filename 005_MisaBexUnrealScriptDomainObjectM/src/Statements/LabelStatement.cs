/*
 * Statement node for a label that holds its name as an Identifier. GotoStatement uses the same
 * Identifier form to name its target.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// Label: (a goto target, also the labels of state code).
    /// </summary>
    [DebuggerDisplay("{Identifier.Name}:")]
    public class LabelStatement : CodeStatement
    {
        public LabelStatement(Identifier identifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
        }

        public Identifier Identifier { get; private set; }
    }
}
