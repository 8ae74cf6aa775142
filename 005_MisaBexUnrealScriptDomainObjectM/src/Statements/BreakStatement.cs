/*
 * Statement node for break; it carries nothing but its source span.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// break;
    /// </summary>
    [DebuggerDisplay("break;")]
    public class BreakStatement : CodeStatement
    {
        public BreakStatement(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
