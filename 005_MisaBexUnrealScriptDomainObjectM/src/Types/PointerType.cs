using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// The pointer type of native declarations.
    /// </summary>
    [DebuggerDisplay("pointer")]
    public class PointerType : TypeDeclaration
    {
        public PointerType(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
