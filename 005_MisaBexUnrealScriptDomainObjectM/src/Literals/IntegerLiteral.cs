using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Literals
{
    /// <summary>
    /// An integer literal, decimal or hexadecimal (0x...). Value is converted from the text when the
    /// literal is built; a text that is no integer or does not fit a long throws there.
    /// </summary>
    [DebuggerDisplay("{Value}")]
    public class IntegerLiteral : Literal
    {
        public IntegerLiteral(string text, ILexLocationEx currentLocationSpan)
            : this(text, false, currentLocationSpan)
        {
        }

        public IntegerLiteral(string text, bool isSigned, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            IsSigned = isSigned;
            bool negative;
            string digits = Clean(text, out negative);
            long value = digits.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? Convert.ToInt64(digits.Substring(2), 16)
                : long.Parse(digits, NumberStyles.None, CultureInfo.InvariantCulture);
            Value = negative ? -value : value;
        }

        public bool IsSigned { get; private set; }

        public long Value { get; private set; }

        internal static string Clean(string text, out bool negative)
        {
            string digits = new string(text.Where(x => !char.IsWhiteSpace(x)).ToArray());
            negative = digits.StartsWith("-");
            return digits.TrimStart('-', '+');
        }
    }
}
