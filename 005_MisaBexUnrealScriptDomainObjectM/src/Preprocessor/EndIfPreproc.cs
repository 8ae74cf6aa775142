/*
 * Statement node for the `endif directive. It carries nothing but the source span it hands to
 * CodeStatement.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Preprocessor
{
    /// <summary>
    /// `endif
    /// </summary>
    [DebuggerDisplay("`endif")]
    public class EndIfPreproc : CodeStatement
    {
        public EndIfPreproc(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
