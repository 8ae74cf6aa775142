/*
 * Holds the integer in brackets after native or operator, as an IntegerLiteral child. Both
 * specifier subclasses reuse this wrapper.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Literals;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// The number in brackets after native or operator.
    /// </summary>
    [DebuggerDisplay("{Number}")]
    public class NumberParameterSpecifier : BaseElement
    {
        public NumberParameterSpecifier(IntegerLiteral number, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Because IntegerLiteral parses its text in its own constructor, Number.Value is
            // already a long by the time this node exists.
            Number = AddChild(number);
        }

        public IntegerLiteral Number { get; private set; }
    }
}
