/*
 * Tree node for a dynamic array type: the aggregate base derives Prototype from the type
 * arguments, and this class keeps the array keyword as its own child and exposes Prototype under
 * an element-type name.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// array&lt;T&gt;; Array is the array keyword.
    /// </summary>
    [DebuggerDisplay("array<{NestedType}>")]
    public class DynamicArrayType : AggregateDataTypeDeclaration
    {
        public DynamicArrayType(TypeDeclarations typeArguments, Identifier array, ILexLocationEx currentLocationSpan)
            : base(typeArguments, currentLocationSpan)
        {
            // The keyword is kept as a separate child node, apart from the type arguments.
            Array = AddChild(array);
        }

        public Identifier Array { get; private set; }

        /// <summary>
        /// The element type.
        /// </summary>
        public TypeDeclaration NestedType
        {
            // Example: for array<int> this returns the int node, the first type argument.
            get { return Prototype; }
        }
    }
}
