/*
 * Gives a class header its own node type; the name, the specifiers and GetNamespace all come from
 * ClassKindDeclaration.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Class
{
    /// <summary>
    /// class Name extends Parent ...;
    /// </summary>
    [DebuggerDisplay("class {Name.Name}")]
    public class ClassDeclaration : ClassKindDeclaration
    {
        /// <summary>
        /// A null name or null specifiers is stored as null, and GetNamespace then returns empty.
        /// </summary>
        public ClassDeclaration(Identifier name, ClassSpecifiers specifiers, ILexLocationEx currentLocationSpan)
            : base(name, specifiers, currentLocationSpan)
        {
        }
    }
}
