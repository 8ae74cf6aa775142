/*
 * Tree node for a C++ class type that wraps another type node; it adds no members and relies on
 * the base to hold the wrapped type.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// A C++ class type: class Prototype.
    /// </summary>
    [DebuggerDisplay("class {Prototype}")]
    public class CppClassReferenceType : TypeDeclaration
    {
        /// <summary>
        /// No specifiers are passed, only the wrapped type, which Prototype then returns.
        /// </summary>
        public CppClassReferenceType(TypeDeclaration prototype, ILexLocationEx currentLocationSpan)
            : base(prototype, null, currentLocationSpan)
        {
        }
    }
}
