/*
 * Holds one parameter specifier as a FunctionParameterSpecifierTypes value. It has no children,
 * and its type is fixed once constructed.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// out, optional, coerce, const or skip.
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class FunctionParameterSpecifier : BaseElement
    {
        public FunctionParameterSpecifier(FunctionParameterSpecifierTypes type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Type = type;
        }

        public FunctionParameterSpecifierTypes Type { get; private set; }
    }
}
