/*
 * Tree node for a type named by a possibly dotted name, with or without type arguments; the two
 * constructors differ only in whether TypeArguments is set.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// A type named by a (dotted) name: a class, struct or enum; optionally with type arguments.
    /// </summary>
    [DebuggerDisplay("{Identifier}")]
    public class ReferenceType : TypeDeclaration
    {
        /// <summary>
        /// This constructor never assigns TypeArguments, so it stays null and callers must check it
        /// before use.
        /// </summary>
        public ReferenceType(MultiPartIdentifier identifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
        }

        public ReferenceType(MultiPartIdentifier identifier, TypeDeclarations typeArguments,
                             ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            // Example: for a name followed by <int>, Identifier holds the name and TypeArguments
            // the one-element list with the int node.
            TypeArguments = AddChild(typeArguments);
        }

        public MultiPartIdentifier Identifier { get; private set; }

        public TypeDeclarations TypeArguments { get; private set; }
    }
}
