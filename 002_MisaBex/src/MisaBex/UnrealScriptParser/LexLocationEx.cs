/*
 * Records where a token lies in the source: start and end line, column and position, the scanner's
 * token code, and the buffer its text comes from. A location cannot change once built. Merge joins
 * two spans into a new one, which meets the IMerge constraint AbstractScanner puts on its span
 * type. CompareTo orders spans, and Text reads the covered characters back from the buffer when
 * asked.
 */
using System;
using System.Diagnostics;
using System.Reflection;

using MisaBex.UnrealScriptDomainObjectModel.Interface;

using QUT.Gppg;

namespace MisaBex.UnrealScriptParser
{
    [DebuggerDisplay("Start: Ln {StartLine}, Col {StartColumn} ({StartPos}) - End: Ln {EndLine}, Col {EndColumn} ({EndPos}) = {Text}, Token={(Tokens)token}")]
    public class LexLocationEx : ILexLocationEx, IComparable<ILexLocationEx>, IMerge<LexLocationEx>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int startLine;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int startColumn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int startPos;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int endLine;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int endColumn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int endPos;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object buffer;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int token;

        public int StartLine
        {
            get { return startLine; }
        }
        public int StartColumn
        {
            get { return startColumn; }
        }
        public int StartPos
        {
            get { return startPos; }
        }
        public int EndLine
        {
            get { return endLine; }
        }
        public int EndColumn
        {
            get { return endColumn; }
        }
        public int EndPos
        {
            get { return endPos; }
        }
        public string Text
        {
            get
            {
                if (buffer == null) return string.Empty;
                // Finds a public method named GetString on the buffer's runtime type, calls it
                // with startPos and endPos, and returns the result as a string.
                MethodInfo c = buffer.GetType().GetMethod("GetString");
                return c.Invoke(buffer, new object[] { startPos, endPos }).ToString();
            }
        }
        public int Token
        {
            get { return token; }
        }
        public LexLocationEx()
        {
        }
        public LexLocationEx(int sl, int sc, int sp, int el, int ec, int ep, object buffer, int token)
        {
            startLine = sl;
            startColumn = sc;
            startPos = sp;
            endLine = el;
            endColumn = ec;
            endPos = ep;
            this.buffer = buffer;
            this.token = token;
        }
        /// <summary>
        /// Keeps this location's start, buffer and token and takes only the end from last. For
        /// example, Ln 1 Col 2 to Ln 1 Col 5 merged with Ln 3 Col 0 to Ln 3 Col 4 gives Ln 1 Col 2
        /// to Ln 3 Col 4.
        /// </summary>
        public LexLocationEx Merge(LexLocationEx last)
        {
            return new LexLocationEx(startLine, startColumn, startPos, last.endLine, last.endColumn, last.endPos, buffer, token);
        }
        /// <summary>
        /// Same as the typed overload, but reads the end through the interface, so last may be any
        /// ILexLocationEx.
        /// </summary>
        public ILexLocationEx Merge(ILexLocationEx last)
        {
            return new LexLocationEx(startLine, startColumn, startPos, last.EndLine, last.EndColumn, last.EndPos, buffer, token);
        }
        public override string ToString()
        {
            return string.Format("Start: Ln {0}, Col {1} ({2}) - End: Ln {3}, Col {4} ({5}) = {6}, Token:{7}",
                StartLine, StartColumn, StartPos, EndLine, EndColumn, EndPos, Text, (Tokens)token);
        }


        /// <summary>
        /// Orders by start line, then start column, then end line, then end column. Positions,
        /// token and buffer are ignored, and null sorts before any instance.
        /// </summary>
        public int CompareTo(ILexLocationEx other)
        {
            if (other == null) return 1;

            // compare startLines, if not equal return
            int comparison = this.StartLine.CompareTo(other.StartLine);
            if (comparison != 0) return comparison;

            // compare startColumn, if not equal return
            comparison = StartColumn.CompareTo(other.StartColumn);
            if (comparison != 0) return comparison;

            // compare endLines, if not equal return
            comparison = this.EndLine.CompareTo(other.EndLine);
            if (comparison != 0) return comparison;

            // compare endColumn, if not equal return, else return value
            return this.EndColumn.CompareTo(other.EndColumn);
        }
    }
}
