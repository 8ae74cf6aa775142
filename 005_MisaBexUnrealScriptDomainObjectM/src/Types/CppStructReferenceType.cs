using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// A C++ struct type: struct Prototype; IsSuffixed marks the form with a token after the type.
    /// </summary>
    [DebuggerDisplay("struct {Prototype}")]
    public class CppStructReferenceType : TypeDeclaration
    {
        public CppStructReferenceType(TypeDeclaration prototype, ILexLocationEx currentLocationSpan)
            : base(prototype, null, currentLocationSpan)
        {
        }

        public CppStructReferenceType(TypeDeclaration prototype, bool isSuffixed, ILexLocationEx currentLocationSpan)
            : base(prototype, null, currentLocationSpan)
        {
            IsSuffixed = isSuffixed;
        }

        public bool IsSuffixed { get; private set; }
    }
}
