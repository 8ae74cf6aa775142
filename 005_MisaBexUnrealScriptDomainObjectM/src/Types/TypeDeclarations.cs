/*
 * Collection node for a list of type arguments; the constructor takes the first type declaration
 * and hands it with the span to BaseCollection.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// The type arguments between angle brackets.
    /// </summary>
    [DebuggerDisplay("Type Declarations, Count: {Items.Count}")]
    public class TypeDeclarations : BaseCollection<TypeDeclaration>
    {
        /// <summary>
        /// A list with several arguments is still started from one declaration here.
        /// </summary>
        public TypeDeclarations(TypeDeclaration typeDeclaration, ILexLocationEx currentLocationSpan)
            : base(typeDeclaration, currentLocationSpan)
        {
        }
    }
}
