/*
 * Tree node for a property reference, holding only the dotted path of the property and its source
 * span; it has the same shape as ClassReferenceType but is a separate node type.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// A property given by path: Property'Package.Class.Name'.
    /// </summary>
    [DebuggerDisplay("property'{Identifier}'")]
    public class PropertyReferenceType : TypeDeclaration
    {
        public PropertyReferenceType(MultiPartIdentifier identifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
        }

        public MultiPartIdentifier Identifier { get; private set; }
    }
}
