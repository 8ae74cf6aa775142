/*
 * Tree node for an enumeration: it keeps the name and the member list as children and answers
 * GetNamespace from its name node, falling back to the base when it has no name.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Variable;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// enum Name { Members }, declared on its own or inline in a variable declaration.
    /// </summary>
    [DebuggerDisplay("enum {Identifier.Name}")]
    public class EnumType : TypeDeclaration
    {
        public EnumType(Identifier identifier, EnumMembers members, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            Members = AddChild(members);
        }

        public Identifier Identifier { get; private set; }

        public EnumMembers Members { get; private set; }

        public override string GetNamespace()
        {
            // The base answer is used only when Identifier is null; with a name present, the name
            // node alone decides the namespace.
            return Identifier != null ? Identifier.GetNamespace() : base.GetNamespace();
        }
    }
}
