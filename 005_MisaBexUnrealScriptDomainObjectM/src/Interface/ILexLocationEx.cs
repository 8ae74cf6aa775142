using System;

namespace MisaBex.UnrealScriptDomainObjectModel.Interface
{
    /// <summary>
    /// Source span of a token or of a parsed element. Lines are one-based; positions are offsets
    /// into the scanned buffer. The parser's location type implements it, so the model never
    /// depends on the parser. Spans order by start line, start column, end line, end column, which
    /// lets them key sorted dictionaries such as the matched braces.
    /// </summary>
    public interface ILexLocationEx : IComparable<ILexLocationEx>
    {
        int StartLine { get; }

        int StartColumn { get; }

        int StartPos { get; }

        int EndLine { get; }

        int EndColumn { get; }

        int EndPos { get; }

        /// <summary>
        /// The source text covered by the span; empty when the span has no buffer.
        /// </summary>
        string Text { get; }

        /// <summary>
        /// The scanner token code of the span's first token.
        /// </summary>
        int Token { get; }

        /// <summary>
        /// Returns a span from the start of this one to the end of last.
        /// </summary>
        ILexLocationEx Merge(ILexLocationEx last);
    }
}
