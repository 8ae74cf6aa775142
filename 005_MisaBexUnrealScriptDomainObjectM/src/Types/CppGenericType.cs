/*
 * Tree node for a C++ template type: the base holds the template's own type as Prototype, and this
 * class adds the list of type arguments.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// A C++ template type: Prototype&lt;TypeArguments&gt;.
    /// </summary>
    [DebuggerDisplay("{Prototype}<...>")]
    public class CppGenericType : TypeDeclaration
    {
        public CppGenericType(TypeDeclaration prototype, TypeDeclarations typeArguments,
                              ILexLocationEx currentLocationSpan)
            : base(prototype, null, currentLocationSpan)
        {
            // The arguments are stored apart from Prototype, so here Prototype is the template
            // itself and not the first argument, unlike in array, class and delegate types.
            TypeArguments = AddChild(typeArguments);
        }

        public TypeDeclarations TypeArguments { get; private set; }
    }
}
