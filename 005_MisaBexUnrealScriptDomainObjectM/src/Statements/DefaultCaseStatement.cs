/*
 * Statement node for the default label of a switch; it holds no expression or child and only
 * records its source span.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// Default case statement
    /// </summary>
    [DebuggerDisplay("default:...")]
    public class DefaultCaseStatement : CodeStatement
    {
        public DefaultCaseStatement(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
