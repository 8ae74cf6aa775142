/*
 * Holds one function specifier as a FunctionSpecifierTypes value with no children.
 * NativeFunctionSpecifier and OperatorFunctionSpecifier derive from it to attach a number.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// One specifier of a function declaration.
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class FunctionSpecifier : BaseElement
    {
        public FunctionSpecifier(FunctionSpecifierTypes type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Type = type;
        }

        public FunctionSpecifierTypes Type { get; private set; }
    }
}
