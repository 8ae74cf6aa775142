/*
 * Extends FunctionSpecifier with a NumberParameterSpecifier child for the bracketed precedence of
 * an operator declaration.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// operator(Number): an operator with its precedence.
    /// </summary>
    [DebuggerDisplay("{Type}({Number})")]
    public class OperatorFunctionSpecifier : FunctionSpecifier
    {
        public OperatorFunctionSpecifier(FunctionSpecifierTypes type, NumberParameterSpecifier number,
                                         ILexLocationEx currentLocationSpan)
            : base(type, currentLocationSpan)
        {
            // The precedence stays wrapped in its NumberParameterSpecifier. Readers get the long
            // through Number.Number.Value.
            Number = AddChild(number);
        }

        public NumberParameterSpecifier Number { get; private set; }
    }
}
