using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// A cpptext or structcpptext block; only its span is kept.
    /// </summary>
    [DebuggerDisplay("cpptext")]
    public class CppText : CodeStatement
    {
        public CppText(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }

        public override string ToString()
        {
            return "cpptext";
        }
    }
}
