using System.Linq;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// Base of the types built on type arguments: array&lt;T&gt;, class&lt;T&gt;, delegate&lt;T&gt;.
    /// Prototype is the first argument.
    /// </summary>
    public abstract class AggregateDataTypeDeclaration : TypeDeclaration
    {
        protected AggregateDataTypeDeclaration(TypeDeclarations typeArguments, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            TypeArguments = AddChild(typeArguments);
        }

        public TypeDeclarations TypeArguments { get; private set; }

        public override TypeDeclaration Prototype
        {
            get { return TypeArguments != null ? TypeArguments.Items.FirstOrDefault() : null; }
        }
    }
}
