using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Literals
{
    /// <summary>
    /// A string literal; Text is the token text as written, quotes included.
    /// </summary>
    [DebuggerDisplay("{Text}")]
    public class StringLiteral : Literal
    {
        public StringLiteral(string text, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
