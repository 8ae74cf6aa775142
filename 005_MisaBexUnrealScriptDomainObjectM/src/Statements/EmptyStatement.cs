/*
 * Statement node for a lone semicolon; it has no children and records only its source span through
 * CodeStatement.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// A single ';'
    /// </summary>
    [DebuggerDisplay(";")]
    public class EmptyStatement : CodeStatement
    {
        public EmptyStatement(ILexLocationEx currentLocationSpan) : base(currentLocationSpan)
        {
        }
    }
}
