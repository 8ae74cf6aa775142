/*
 * Tree node for a class named in quotes, keeping the possibly dotted class name as its only child
 * beside the source span passed to the base.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// A class given by name: class'Name'.
    /// </summary>
    [DebuggerDisplay("class'{Identifier}'")]
    public class ClassReferenceType : TypeDeclaration
    {
        public ClassReferenceType(MultiPartIdentifier identifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The property holds whatever AddChild returns for the name, so reading Identifier
            // goes through the child list.
            Identifier = AddChild(identifier);
        }

        public MultiPartIdentifier Identifier { get; private set; }
    }
}
