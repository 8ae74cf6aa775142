/*
 * Collects the parameters of one function. The constructor takes one FunctionParameter and hands
 * it to BaseCollection, and the class adds no members of its own.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// The parameters of a function.
    /// </summary>
    [DebuggerDisplay("Function Parameters, Count: {Items.Count}")]
    public class FunctionParameters : BaseCollection<FunctionParameter>
    {
        public FunctionParameters(FunctionParameter functionParameter, ILexLocationEx currentLocationSpan)
            : base(functionParameter, currentLocationSpan)
        {
        }
    }
}
