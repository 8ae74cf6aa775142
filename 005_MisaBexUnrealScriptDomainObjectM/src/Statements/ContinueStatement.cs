/*
 * Statement node for a continue statement; it carries no children and only passes its source span
 * to CodeStatement.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// Continue statement
    /// </summary>
    [DebuggerDisplay("continue;")]
    public class ContinueStatement : CodeStatement
    {
        public ContinueStatement(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
