/*
 * Tree node for a type written as one of the language's built-in keywords, keeping which keyword
 * it is as an enum value together with its source span.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// byte, int, bool, float, string or name.
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class BuiltInType : TypeDeclaration
    {
        public BuiltInType(BuiltInTypes type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // This is the only assignment, and the setter is private, so the kind cannot change
            // after construction.
            Type = type;
        }

        public BuiltInTypes Type { get; private set; }
    }
}
