using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Common
{
    /// <summary>
    /// A macro name (written with a leading back quote).
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class MacrosIdentifier : Identifier
    {
        public MacrosIdentifier(string name, ILexLocationEx currentLocationSpan)
            : base(name, currentLocationSpan)
        {
        }
    }
}
