/*
 * Collects the specifiers of a function declaration. The constructor passes one initial specifier
 * and its span to BaseCollection, and adds no behaviour.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// The specifiers of a function declaration.
    /// </summary>
    [DebuggerDisplay("Function Specifiers, Count: {Items.Count}")]
    public class FunctionSpecifiers : BaseCollection<FunctionSpecifier>
    {
        public FunctionSpecifiers(FunctionSpecifier specifier, ILexLocationEx currentLocationSpan)
            : base(specifier, currentLocationSpan)
        {
        }
    }
}
