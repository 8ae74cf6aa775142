/*
 * Holds a parsed true or false as a bool Value, which is fixed at construction. It has no
 * children.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Literals
{
    /// <summary>
    /// true or false.
    /// </summary>
    [DebuggerDisplay("{Value}")]
    public class BooleanLiteral : Literal
    {
        public BooleanLiteral(bool value, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Value = value;
        }

        public bool Value { get; private set; }
    }
}
