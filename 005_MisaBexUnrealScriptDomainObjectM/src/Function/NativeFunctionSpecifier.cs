/*
 * Extends FunctionSpecifier with a NumberParameterSpecifier child that holds the bracketed index
 * after native.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// native(Number): a native function with its index.
    /// </summary>
    [DebuggerDisplay("{Type}({Number})")]
    public class NativeFunctionSpecifier : FunctionSpecifier
    {
        /// <summary>
        /// The type is passed through, not fixed, so the caller decides which
        /// FunctionSpecifierTypes value this node reports.
        /// </summary>
        public NativeFunctionSpecifier(FunctionSpecifierTypes type, NumberParameterSpecifier number,
                                       ILexLocationEx currentLocationSpan)
            : base(type, currentLocationSpan)
        {
            Number = AddChild(number);
        }

        public NumberParameterSpecifier Number { get; private set; }
    }
}
