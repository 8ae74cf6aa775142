using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// delegate&lt;F&gt;: a reference to a function of the delegate F.
    /// </summary>
    [DebuggerDisplay("delegate<{Prototype}>")]
    public class DelegateType : AggregateDataTypeDeclaration
    {
        public DelegateType(TypeDeclarations typeArguments, ILexLocationEx currentLocationSpan)
            : base(typeArguments, currentLocationSpan)
        {
        }
    }
}
