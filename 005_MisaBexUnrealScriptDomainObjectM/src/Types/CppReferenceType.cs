using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// A C++ reference to the type in Prototype (T&amp;).
    /// </summary>
    [DebuggerDisplay("{Prototype}&")]
    public class CppReferenceType : TypeDeclaration
    {
        public CppReferenceType(TypeDeclaration prototype, ILexLocationEx currentLocationSpan)
            : base(prototype, null, currentLocationSpan)
        {
        }
    }
}
