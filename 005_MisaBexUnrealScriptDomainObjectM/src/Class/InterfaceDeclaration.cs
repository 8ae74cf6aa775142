/*
 * Gives an interface header its own node type, so callers can tell it from a class by its type
 * alone.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Class
{
    /// <summary>
    /// interface Name extends Parent ...;
    /// </summary>
    [DebuggerDisplay("interface {Name.Name}")]
    public class InterfaceDeclaration : ClassKindDeclaration
    {
        /// <summary>
        /// Passes everything to the base, which adopts the name and the specifiers as children.
        /// </summary>
        public InterfaceDeclaration(Identifier name, ClassSpecifiers specifiers, ILexLocationEx currentLocationSpan)
            : base(name, specifiers, currentLocationSpan)
        {
        }
    }
}
