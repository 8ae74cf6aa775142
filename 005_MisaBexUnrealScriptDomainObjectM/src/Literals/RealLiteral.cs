using System.Diagnostics;
using System.Globalization;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Literals
{
    /// <summary>
    /// A floating point literal, with an optional trailing f. Value is converted from the text when the
    /// literal is built.
    /// </summary>
    [DebuggerDisplay("{Value}")]
    public class RealLiteral : Literal
    {
        public RealLiteral(string text, ILexLocationEx currentLocationSpan)
            : this(text, false, currentLocationSpan)
        {
        }

        public RealLiteral(string text, bool isSigned, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            IsSigned = isSigned;
            bool negative;
            string digits = IntegerLiteral.Clean(text, out negative).TrimEnd('f', 'F');
            double value = double.Parse(digits, NumberStyles.Float, CultureInfo.InvariantCulture);
            Value = negative ? -value : value;
        }

        public bool IsSigned { get; private set; }

        public double Value { get; private set; }
    }
}
