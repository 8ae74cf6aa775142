/*
 * Holds one character as a char Value, which is set by the constructor and cannot change
 * afterwards.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Literals
{
    /// <summary>
    /// A character literal.
    /// </summary>
    [DebuggerDisplay("{Value}")]
    public class CharLiteral : Literal
    {
        public CharLiteral(char value, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Value = value;
        }

        public char Value { get; private set; }
    }
}
