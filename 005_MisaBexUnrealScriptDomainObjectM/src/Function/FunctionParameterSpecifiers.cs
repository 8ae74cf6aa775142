/*
 * Collects the specifiers of one parameter. The only constructor takes a single first specifier
 * and forwards it with the span to BaseCollection, which supplies everything else.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// The specifiers of a function parameter.
    /// </summary>
    [DebuggerDisplay("Function Parameter Specifiers, Count: {Items.Count}")]
    public class FunctionParameterSpecifiers : BaseCollection<FunctionParameterSpecifier>
    {
        public FunctionParameterSpecifiers(FunctionParameterSpecifier specifier, ILexLocationEx currentLocationSpan)
            : base(specifier, currentLocationSpan)
        {
        }
    }
}
