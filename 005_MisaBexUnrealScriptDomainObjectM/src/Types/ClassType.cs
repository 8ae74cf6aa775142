using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// class&lt;T&gt;: a class reference limited to T and its subclasses.
    /// </summary>
    [DebuggerDisplay("class<{Type}>")]
    public class ClassType : AggregateDataTypeDeclaration
    {
        public ClassType(TypeDeclarations typeArguments, ILexLocationEx currentLocationSpan)
            : base(typeArguments, currentLocationSpan)
        {
        }

        /// <summary>
        /// The class argument T.
        /// </summary>
        public TypeDeclaration Type
        {
            get { return Prototype; }
        }
    }
}
