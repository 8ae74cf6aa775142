/*
 * Statement node for the `else directive. It carries nothing but the source span it hands to
 * CodeStatement.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Preprocessor
{
    /// <summary>
    /// `else
    /// </summary>
    [DebuggerDisplay("`else")]
    public class ElsePreproc : CodeStatement
    {
        public ElsePreproc(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
