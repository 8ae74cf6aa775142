/*
 * Tree node for a reference to a named object, made of a single-part class name and a possibly
 * dotted object path, both kept as children.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// An object given by its class and path: ClassName'Package.Object'.
    /// </summary>
    [DebuggerDisplay("{ClassName.Name}'{Identifier}'")]
    public class IdentifierReferenceType : TypeDeclaration
    {
        public IdentifierReferenceType(Identifier className, MultiPartIdentifier identifier,
                                       ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The class name is a plain Identifier and the path a MultiPartIdentifier, so in
            // ClassName'Package.Object' only the quoted part may hold dots.
            ClassName = AddChild(className);
            Identifier = AddChild(identifier);
        }

        public Identifier ClassName { get; private set; }

        public MultiPartIdentifier Identifier { get; private set; }
    }
}
