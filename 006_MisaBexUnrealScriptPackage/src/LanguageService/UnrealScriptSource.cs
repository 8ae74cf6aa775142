/*
 * Keeps an UnrealScript editor buffer parsed for a Visual Studio language service. A full parse of
 * the buffer text fills the error list and rebuilds indexes of tokens, DOM elements and matched
 * braces, which other code looks up by line. BeginParse runs that parse before the first success
 * and on every Check request. Edits through OnChangeLineText mark the tokens stale and widen a
 * span of changed lines, and that span is recolorized after the next successful parse. Backward
 * scans over colorizer tokens find an opening bracket, a previous token, or the widest parsable
 * expression before a position. Reformatting re-indents lines inside one undo unit.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService
{
    using EnvDTE;
    using Interfaces;
    using Microsoft.VisualStudio;
    using Microsoft.VisualStudio.Package;
    using Microsoft.VisualStudio.Shell;
    using Microsoft.VisualStudio.TextManager.Interop;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using UnrealScriptDomainObjectModel.Base;
    using UnrealScriptDomainObjectModel.Interface;
    using UnrealScriptParser;
    using UnrealScriptParser.ExpressionParser;

    public class UnrealScriptSource : Source, IIndexedTokensAndElementsInterface
    {
        // The formatter's tokens: the leading whitespace it replaces, a comment line it leaves
        // as it is, and Begin Object and End Object, which open and close a level as braces do.
        private const int PrivateAttrToken = (int)UnrealScriptParserTokens.WHITESPACE;
        private const int CaseToken = (int)UnrealScriptParserTokens.COMMENT;
        private const int DefaultPropertiesToken = (int)UnrealScriptParserTokens.BEGIN_OBJECT;
        private const int DefaultToken = (int)UnrealScriptParserTokens.END_OBJECT;

        /// <summary>
        /// Lock target only. It makes calls to ParsingToCheck run one at a time, so a parse started
        /// there never overlaps another parse started there.
        /// </summary>
        private readonly object locker = new object[0];
        private CodeDom.CodeDomBuilder codeDomBuilder;
        /// <summary>
        /// Set after the first successful parse. Until then BeginParse forces a parse on every
        /// request, and the first success recolorizes the whole buffer.
        /// </summary>
        private bool completedFirstParse;
        private ErrorListProvider errorListProvider;
        /// <summary>
        /// Set when a full parse fails. ParsingToCheck then skips parsing until OnChangeLineText
        /// clears it, so unchanged broken text is not parsed again on every request.
        /// </summary>
        private bool failedParsing;

        private IDictionary<ILexLocationEx, ILexLocationEx> matchedBraces;
        private bool parsing;
        /// <summary>
        /// Union of the ranges edited since the last successful parse, in new-text coordinates. All
        /// four fields at -1 mean nothing is pending.
        /// </summary>
        private TextSpan parsingInvalidSpan;
        private CodeDom.PositionsElements positionsElements;
        private CodeDom.PositionsTokens positionsTokens;
        /// <summary>
        /// True only from a successful parse in ParsingToCheck until the next text change.
        /// </summary>
        private bool validTokens;

        public UnrealScriptSource(LanguageService service, ErrorListProvider errorListProvider, IVsTextLines textLines, Colorizer colorizer, CodeDom.CodeDomBuilder codeDomBuilder)
            : base(service, textLines, colorizer)
        {
            this.errorListProvider = errorListProvider;
            this.codeDomBuilder = codeDomBuilder;
            this.ClearParsingInvalidSpan();
        }

        /// <summary>
        /// Null until a parse has produced a root. After a failed parse it still holds the elements
        /// of the last good parse.
        /// </summary>
        public IList<BaseElement> Elements { get { return this.positionsElements != null ? this.positionsElements.Elements : null; } }

        public bool IsValid
        {
            get
            {
                // A parse that is running or has failed makes the result false, even if
                // validTokens is still true from an earlier parse.
                if (this.parsing || this.failedParsing)
                {
                    return false;
                }
                return this.validTokens;
            }
        }

        /// <summary>
        /// Null until a parse with a root has run. The value is the parser's dictionary as it was
        /// handed over.
        /// </summary>
        public IDictionary<ILexLocationEx, ILexLocationEx> MatchedBraces { get { return this.matchedBraces != null ? this.matchedBraces : null; } }

        public TextSpan ParsingInvalidSpan
        {
            get
            {
                return this.parsingInvalidSpan;
            }
        }

        public override ParseRequest BeginParse(int line, int idx, TokenInfo info, ParseReason reason,
                                                IVsTextView view, ParseResultHandler callback)
        {
            // The parse runs synchronously before the base class queues the request, so handlers
            // of this request see indexes built from the current text.
            if (!this.completedFirstParse || reason == ParseReason.Check)
            {
                this.ParsingToCheck();
            }
            return base.BeginParse(line, idx, info, reason, view, callback);
        }

        public BaseElement FindClosestDomElementByLineColumn(int line, int col)
        {
            // The element index counts lines from one and the editor counts them from zero, so
            // only the line is shifted. The column is passed through as it is.
            return this.positionsElements != null ? this.positionsElements.FindClosestDomElementByLineColumn(line + 1, col) : null;
        }


        /// <summary>
        /// Scans left and then up from a closing bracket for its partner, keeping a depth count.
        /// Each equal closer adds one and each opener takes one away, and the match is the opener
        /// that brings the count to zero. Example, caret on the last ')' of "f(a(b))": it is
        /// skipped and count is 1, the ')' after b makes it 2, the '(' before b makes it 1, and the
        /// '(' after f makes it 0, so that '(' is returned.
        /// </summary>
        public bool FindOpeningBraceMatching(int line, int idx, out TextSpan span)
        {
            span = default(TextSpan);
            if (line < 0 || idx < 0)
            {
                return false;
            }
            string txt;
            // Reads the single character under the caret. A failed read, such as one past the end
            // of the line, returns false with an empty span.
            if (ErrorHandler.Failed((GetTextLines().GetLineText(line, idx, line, idx + 1, out txt))))
            {
                return false;
            }

            // The closer under the caret. Meeting it again while scanning means one more level to
            // unwind.
            int tokenSerchingFor = txt[0];
            int tokenSerchingTo = OpeningPairDelimeter(txt[0]);
            if (tokenSerchingTo == ' ') //Mean that not a right delimeter
            {
                return false;
            }
            int count = 1;
            do
            {
                int len;
                ErrorHandler.ThrowOnFailure((GetTextLines().GetLengthOfLine(line, out len)));
                // An idx of -1 means "from the last column of the line". It is used after stepping
                // up to an earlier line. Otherwise idx is clamped to the line length.
                bool atCaret = idx != -1;
                idx = idx == -1 ? len - 1 : Math.Min(idx, len);
                // A zero-length line has no tokens, so the scan moves up one line.
                if (len == 0)
                {
                    --line;
                    continue;
                }
                // Tokens come from the colorizer with the buffer's current color state. Their
                // Token field holds the character code for bracket delimiters, which is what the
                // comparisons below rely on.
                TokenInfo[] tokens = GetColorizer().GetLineInfo(GetTextLines(), line, ColorState);

                if (tokens == null || tokens.Length == 0)
                {
                    idx = -1;
                    --line;
                    continue;
                }
                TokenInfo curr = new TokenInfo();

                // GetTokenInfoAt gives the index of the token at idx, or a negative value when
                // none is found there. In that case the rest of this line is skipped.
                int PreferredToIndex = GetTokenInfoAt(tokens, idx, ref curr);
                if (PreferredToIndex < 0)
                {
                    idx = -1;
                    --line;
                    continue;
                }

                // Steps past the delimiter under the caret so the closer we started from is not
                // counted a second time. Earlier lines are read from their last token on.
                if (atCaret && tokens[PreferredToIndex].Type == TokenType.Delimiter)
                {
                    --PreferredToIndex;
                }

                if (PreferredToIndex < 0)
                {
                    idx = -1;
                    --line;
                    continue;
                }

                while (PreferredToIndex >= 0)
                {
                    while (PreferredToIndex >= 0 && tokens[PreferredToIndex].Type != TokenType.Delimiter) --PreferredToIndex;

                    if (PreferredToIndex < 0)
                    {
                        break;
                    };

                    int delimiter = tokens[PreferredToIndex].Token;

                    // The opener test comes first. A match ends the search before the same token
                    // could be looked at as a closer.
                    if (delimiter == tokenSerchingTo)
                    {
                        --count;
                        if (count == 0)
                        {
                            span.iStartLine = line;
                            span.iStartIndex = tokens[PreferredToIndex].StartIndex;

                            span.iEndLine = line;
                            // EndIndex is the token's last column, so one is added to make the
                            // span's end exclusive and cover the whole delimiter.
                            span.iEndIndex = tokens[PreferredToIndex].EndIndex + 1;
                            return true;
                        }
                    }
                    if (delimiter == tokenSerchingFor)
                    {
                        ++count;
                    }

                    --PreferredToIndex;
                }
                // This line is exhausted, so the scan continues from the last column of the line
                // above.
                idx = -1;
                --line;

            } while (line >= 0);
            return false;
        }

        /// <summary>
        /// Returns true only when the nearest non-whitespace token at or before (line, idx) has the
        /// code findToken, and puts that token's span in span. Lines that are empty or have no
        /// token at the position are passed over upward. Any other token that comes first makes the
        /// result false at once.
        /// </summary>
        public bool FindPreviousToken(int line, int idx, int findToken, out TextSpan span)
        {
            span = default(TextSpan);
            if (line < 0 || idx < 0)
            {
                return false;
            }
            string txt;
            if (ErrorHandler.Failed((GetTextLines().GetLineText(line, idx, line, idx + 1, out txt))))
            {
                return false;
            }

            do
            {
                int len;
                ErrorHandler.ThrowOnFailure((GetTextLines().GetLengthOfLine(line, out len)));
                // Here -1 maps to the line length, one past the last column, where the
                // opening-bracket scan uses len - 1.
                idx = idx == -1 ? len : Math.Min(idx, len);
                if (len == 0)
                {
                    --line;
                    continue;
                }
                TokenInfo[] tokens = GetColorizer().GetLineInfo(GetTextLines(), line, ColorState);

                if (tokens == null || tokens.Length == 0)
                {
                    idx = -1;
                    --line;
                    continue;
                }

                TokenInfo curr = new TokenInfo();

                int PreferredToIndex = GetTokenInfoAt(tokens, idx, ref curr);
                if (PreferredToIndex < 0)
                {
                    idx = -1;
                    --line;
                    continue;
                }

                while (PreferredToIndex >= 0)
                {
                    while (PreferredToIndex >= 0 && tokens[PreferredToIndex].Type == TokenType.WhiteSpace) --PreferredToIndex;

                    if (PreferredToIndex < 0)
                    {
                        break;
                    };

                    int token = tokens[PreferredToIndex].Token;
                    if (token == findToken)
                    {
                        span.iStartLine = line;
                        span.iStartIndex = tokens[PreferredToIndex].StartIndex;

                        span.iEndLine = line;
                        span.iEndIndex = tokens[PreferredToIndex].EndIndex + 1;
                        return true;
                    }
                    // The first non-whitespace token decides the answer. The method does not look
                    // further back for a later match.
                    return false;
                }
                idx = -1;
                --line;

            } while (line >= 0);
            return false;
        }

        /// <summary>
        /// Throws ArgumentException for lines outside 1..GetLineCount(). It returns null when no
        /// parse has built the element index yet.
        /// </summary>
        public IEnumerable<BaseElement> GetElements(int line)
        {
            // Lines are one-based here, as the parse counts them.
            if (line < 1 || line > GetLineCount())
            {
                throw new ArgumentException("line");
            }
            return this.positionsElements != null ? this.positionsElements.FindElementsByLocation(line) : null;
        }

        //linx line number of the derective
        //idx idx of first letter of it
        //span span of element that will be passed in handler
        //parsedExpression - Expression DOM element if it found
        public bool GetExpressionExtent(int line, int idx, ref TextSpan span, out BaseElement parsedExpression)
        {
            // The caller's span start is overwritten. Its end fields are set to -1 below as a
            // marker that the end of the expression is not fixed yet.
            Debug.Assert(line >= 0 && idx >= 0);

            parsedExpression = null;
            span.iEndLine = -1;
            span.iEndIndex = -1;

            //when we find some correct DOM expression we store it's span here
            //if parsing fails we roll back to this span
            BaseElement lastParsedExpressionDom = null;
            TextSpan lastParsedExpressionSpan = span;

            do
            {
                int len;
                ErrorHandler.ThrowOnFailure((GetTextLines().GetLengthOfLine(line, out len)));
                idx = idx == -1 ? len - 1 : Math.Min(idx, len);
                if (len == 0)
                {
                    idx = -1;
                    --line;
                    continue;
                }
                TokenInfo[] tokens = GetColorizer().GetLineInfo(GetTextLines(), line, ColorState);

                if (tokens == null || tokens.Length == 0)
                {
                    idx = -1;
                    --line;
                    continue;
                }

                int preferredToIndex = tokens.Length;

                TokenInfo curr = new TokenInfo();

                int preferredTokenIndex = GetTokenInfoAt(tokens, idx, ref curr);

                if (preferredTokenIndex < 0)
                {
                    idx = -1;
                    --line;
                    continue;
                }

                // On the first token reached, the end of the span is fixed at that token. Trailing
                // member-select delimiters and whitespace are then skipped, so the leftward walk
                // starts on the last real operand.
                if ((span.iEndLine == -1 && span.iEndIndex == -1)) //we check if it first started
                {
                    span.iEndLine = line;
                    span.iEndIndex = tokens[preferredTokenIndex].EndIndex;
                    while (preferredTokenIndex >= 0 &&
                           (tokens[preferredTokenIndex].Type == TokenType.Delimiter && (tokens[preferredTokenIndex].Trigger & TokenTriggers.MemberSelect) == TokenTriggers.MemberSelect
                         || tokens[preferredTokenIndex].Type == TokenType.WhiteSpace))
                    {
                        --preferredTokenIndex;
                    }
                }

                if (preferredTokenIndex < 0)
                {
                    idx = -1;
                    --line;
                    continue;
                }

                while (preferredTokenIndex >= 0)
                {
                    while (preferredTokenIndex >= 0 && tokens[preferredTokenIndex].Type == TokenType.WhiteSpace) --preferredTokenIndex;

                    if (preferredTokenIndex < 0)
                    {
                        break;
                    };

                    int token = tokens[preferredTokenIndex].Token;

                    // A stop delimiter ends the walk. The widest text that parsed so far is
                    // returned, or false if nothing parsed. Example, caret after b in "y = a.b":
                    // "b" parses, then "a.b" parses, then whitespace is skipped and '=' (if
                    // colored as a delimiter) stops the walk with the span of "a.b".
                    if (tokens[preferredTokenIndex].Type == TokenType.Delimiter && SearchStopDelimeters(token)) // if we found '{', '}' etc. which means that expression finished
                    {
                        if (lastParsedExpressionDom != null)
                        {
                            parsedExpression = lastParsedExpressionDom;
                            span = lastParsedExpressionSpan;
                            return true;
                        };
                        return false;
                    }
                    //move to start of object - we want to parse object i.e. GetCharacter().GetPawn().Acos()
                    while (preferredTokenIndex > 0 && tokens[preferredTokenIndex - 1].Type != TokenType.Delimiter && tokens[preferredTokenIndex - 1].Type != TokenType.WhiteSpace)
                    {
                        --preferredTokenIndex;
                    }

                    span.iStartLine = line;
                    span.iStartIndex = tokens[preferredTokenIndex].StartIndex;

                    // A failed parse does not stop the walk, because wider text may still parse.
                    // Only the last success is kept for rollback.
                    if (TryParseExpression(span, out parsedExpression))
                    {
                        lastParsedExpressionDom = parsedExpression;
                        lastParsedExpressionSpan = span;
                    }
                    --preferredTokenIndex;
                }
                idx = -1;
                --line;

            } while (line >= 0);
            // Reaching the top of the buffer without a stop delimiter still returns the last
            // expression that parsed.
            if (lastParsedExpressionDom != null)
            {
                parsedExpression = lastParsedExpressionDom;
                span = lastParsedExpressionSpan;
                return true;
            };
            return false;
        }

        /// <summary>
        /// When the colorizer's scanner is an UnrealScriptAdvScannerAdapter, it is pointed at the
        /// requested line. The base token is fetched, then the adapter's extra token infos are
        /// checked, and the first one whose StartIndex..EndIndex holds col wins over the base
        /// token. The scanner's previous line is restored on both return paths.
        /// </summary>
        public override TokenInfo GetTokenInfo(int line, int col)
        {
            UnrealScriptAdvScannerAdapter scanner = GetColorizer().Scanner as UnrealScriptAdvScannerAdapter;
            if (scanner != null)
            {
                int prevline = scanner.SetCurrentLine(line);
                TokenInfo tok = base.GetTokenInfo(line, col);
                TokenInfo newInfo = new TokenInfo();
                while (scanner.ProvideAdvInfoAboutIt(newInfo))
                {
                    if (newInfo.StartIndex <= col && col <= newInfo.EndIndex)
                    {
                        scanner.SetCurrentLine(prevline);
                        return newInfo;
                    }
                }
                scanner.SetCurrentLine(prevline);
                return tok;
            }
            return base.GetTokenInfo(line, col);
        }

        /// <summary>
        /// Same one-based line rule and range check as GetElements. It returns null before any
        /// parse has built the token index.
        /// </summary>
        public IEnumerable<ILexLocationEx> GetTokens(int line)
        {
            // Lines are one-based here, as the parse counts them.
            if (line < 1 || line > GetLineCount())
            {
                throw new ArgumentException("line");
            }
            return this.positionsTokens != null ? this.positionsTokens.FindTokensByLocation(line) : null;
        }

        public override void OnChangeLineText(TextLineChange[] lineChange, int last)
        {
            // Any edit makes the tokens stale and lifts a failed-parse block, so the next
            // BeginParse parses again.
            this.validTokens = false;
            this.failedParsing = false;

            foreach (var tmp in lineChange)
            {
                // The start moves to the earliest edited position, compared by line and then by
                // index. Example: a pending span of 5:0..7:3 and an edit from 3:4 to new end 6:0
                // widen it to 3:4..7:3.
                if (this.parsingInvalidSpan.iStartLine == -1 ||
                    this.parsingInvalidSpan.iStartLine > tmp.iStartLine)
                {
                    this.parsingInvalidSpan.iStartLine = tmp.iStartLine;
                    this.parsingInvalidSpan.iStartIndex = tmp.iStartIndex;
                }
                else if (this.parsingInvalidSpan.iStartLine == tmp.iStartLine &&
                         this.parsingInvalidSpan.iStartIndex > tmp.iStartIndex)
                {
                    this.parsingInvalidSpan.iStartIndex = tmp.iStartIndex;
                }

                // The end moves to the latest new end, so text inserted by the edit falls inside
                // the span that gets recolorized.
                if (this.parsingInvalidSpan.iEndLine == -1 || this.parsingInvalidSpan.iEndLine < tmp.iNewEndLine)
                {
                    this.parsingInvalidSpan.iEndLine = tmp.iNewEndLine;
                    this.parsingInvalidSpan.iEndIndex = tmp.iNewEndIndex;
                }
                else if (this.parsingInvalidSpan.iEndLine == tmp.iNewEndLine && this.parsingInvalidSpan.iEndIndex < tmp.iNewEndIndex)
                {
                    this.parsingInvalidSpan.iEndIndex = tmp.iNewEndIndex;
                }
            }

            base.OnChangeLineText(lineChange, last);
        }

        public override void ReformatSpan(EditArray mgr, TextSpan span)
        {
            const string FormatCodeActionName = "Reformat code";
            // Every edit made by DoFormatting lands in one undo unit. The compound action is
            // closed when the using block disposes it.
            var compoundAction = new CompoundAction(this, FormatCodeActionName);

            using (compoundAction)
            {
                compoundAction.FlushEditActions();
                this.DoFormatting(mgr, span);
            }
        }

        /// <summary>
        /// A space is the "no pair" answer for any character that is not a closing bracket.
        /// </summary>
        private static int OpeningPairDelimeter(int token)
        {
            if (token == '}') return '{';
            if (token == ']') return '[';
            if (token == ')') return '(';
            return ' ';
        }

        /// <summary>
        /// Characters that end an expression when scanning backward. Example: in "x = a.b" the walk
        /// stops at '='.
        /// </summary>
        private static bool SearchStopDelimeters(int token)
        {
            return token == '{' || token == '}' ||
                   token == ';' || token == '=';
        }

        private void ClearErrors()
        {
            // Tasks are collected first and removed afterwards, so the Tasks collection is not
            // changed while it is being enumerated. Only BuildCompile tasks, the category
            // FullParser adds, are removed.
            var toRemove = new List<TaskListItem>();
            foreach (TaskListItem task in this.errorListProvider.Tasks)
            {
                if (task.Category == TaskCategory.BuildCompile)
                {
                    toRemove.Add(task);
                }
            }
            foreach (TaskListItem task in toRemove)
            {
                this.errorListProvider.Tasks.Remove(task);
            }
        }

        private void ClearParsingInvalidSpan()
        {
            // Marks that no edited range is pending. OnChangeLineText and ParsingToCheck both test
            // iStartLine against -1.
            this.parsingInvalidSpan.iStartLine = -1;
            this.parsingInvalidSpan.iStartIndex = -1;
            this.parsingInvalidSpan.iEndLine = -1;
            this.parsingInvalidSpan.iEndIndex = -1;
        }

        /// <summary>
        /// Re-indents each line in span with one tab per curly nesting level. The buffer stays
        /// locked for the whole pass. Nothing changes unless a full parse succeeds first. Nesting
        /// is counted from the start of the file; only the lines of span are edited.
        /// </summary>
        private void DoFormatting(EditArray mgr, TextSpan span)
        {
            IVsTextLines textLines = this.GetTextLines();
            if (textLines != null)
            {
                textLines.LockBuffer();
                try
                {
                    if (this.FullParser(textLines))
                    {
                        // The top of the stack is true while inside an unclosed '('. The bottom
                        // false entry stands for the level outside all parentheses.
                        Stack<bool> parenthesesStack = new Stack<bool>();
                        parenthesesStack.Push(false);
                        int curlyNestingLevel = 0;
                        bool changed = false;
                        // Lines from the top of the file are read so that the nesting counts are
                        // right when span.iStartLine is reached.
                        for (int i = 0; i <= span.iEndLine; ++i)
                        {
                            TokenInfo[] tokens = GetColorizer().GetLineInfo(GetTextLines(), i, ColorState);
                            if (tokens == null || tokens.Length == 0)
                            {
                                continue;
                            }

                            TextSpan indentChange = new TextSpan()
                            {
                                iStartLine = i,
                                iStartIndex = 0,
                                iEndLine = i
                            };

                            bool firstToken = true;
                            foreach (TokenInfo token in tokens)
                            {
                                // A leading whitespace token becomes the range to replace.
                                // EndIndex is inclusive, so one is added.
                                if (firstToken && token.Token == PrivateAttrToken)
                                {
                                    indentChange.iEndIndex = token.EndIndex + 1;
                                    continue;
                                }

                                // A line that starts with a comment is left as it is, and its
                                // tokens are not counted for nesting.
                                if (firstToken && token.Token == CaseToken)
                                {
                                    break;
                                }

                                if (token.Token == '}' ||
                                    token.Token == DefaultToken)
                                {
                                    // Closers count before the edit, so a line starting with '}'
                                    // gets the outer level. Example: "{", "x;", "}" get 0, 1 and 0
                                    // tabs.
                                    curlyNestingLevel--;
                                }

                                if (token.Token == ')')
                                {
                                    parenthesesStack.Pop();
                                }

                                // Lines before span and continuation lines inside parentheses
                                // are left alone. A top-level line with nothing to replace
                                // produces no edit.
                                if (firstToken && i >= span.iStartLine && !parenthesesStack.Peek() && (curlyNestingLevel > 0 || indentChange.iEndIndex > 0))
                                {
                                    // A line with no leading whitespace has iEndIndex 0, so the
                                    // tabs are inserted at column 0. At level 0 the leading
                                    // whitespace is replaced with nothing.
                                    mgr.Add(new EditSpan(indentChange,
                                                         curlyNestingLevel > 0 ? new string('\t', curlyNestingLevel) : string.Empty));
                                    changed = true;
                                }

                                if (token.Token == '{' ||
                                    token.Token == DefaultPropertiesToken)
                                {
                                    // Openers count after the edit, so the line holding '{' keeps
                                    // the outer level and the lines after it go one level deeper.
                                    curlyNestingLevel++;
                                }

                                if (token.Token == '(')
                                {
                                    parenthesesStack.Push(true);
                                }

                                firstToken = false;
                            }
                        }
                        if (changed)
                        {
                            // Edits are applied only when at least one was added.
                            mgr.ApplyEdits();
                        }
                    }
                }
                finally
                {
                    // Unlocking in finally keeps the buffer from staying locked when the parse or
                    // an edit throws.
                    textLines.UnlockBuffer();
                }
                // A usage event is reported after every formatting attempt on a buffer, whether or
                // not any edits were made.
                MyGoogleAnalitics.SafeTrackEvent("Source", "DoFormatting", "DoFormatting", 1);
            }
        }

        /// <summary>
        /// Parses the whole buffer from scratch. The result is true when the parser produced a
        /// root, even if errors were reported. It is false when there is no text or no root, or
        /// when parsing throws. The indexes are replaced only when there is a root, so otherwise
        /// they keep the previous results.
        /// </summary>
        private bool FullParser(IVsTextLines textLines)
        {
            try
            {
                if (textLines == null)
                {
                    return false;
                }
                // Set before the text is read so that IsValid reads false for the whole parse. The
                // finally block always clears it.
                this.parsing = true;
                StringBuilder txt = textLines.GetText();
                if (txt != null)
                {
                    Scanner s = new Scanner();
                    s.BuildTokens = true;
                    s.SetSource(txt.ToString(), 0);
                    Parser p = new Parser(s);
                    p.BuildMatchedBraces = true; 
                    try
                    {
                        // Errors from earlier parses are removed before this parse adds its own,
                        // so the list reflects only the current text.
                        this.ClearErrors();
                        p.Parse();
                        // Scanner errors and syntax errors each become one error task. The span
                        // and the shown text are both taken from the message string.
                        foreach (string e in s.Errors.Concat(s.SyntaxErrors))
                        {
                            var newErrorTaskItem = this.CreateErrorTaskItem(e.GetSpanFromSyntaxErrorMsg(), 
                                                                            this.GetFilePath(),
                                                                            e.CleanMessage(),
                                                                            TaskPriority.Normal,
                                                                            TaskCategory.BuildCompile,
                                                                            MARKERTYPE.MARKER_OTHER_ERROR,
                                                                            TaskErrorCategory.Error);
                            this.errorListProvider.Tasks.Add(newErrorTaskItem);
                        }
                        if (p.Root != null)
                        {
                            var elements = new List<BaseElement>();
                            p.Root.BuildInfrustructure(elements);
                            this.positionsTokens = new CodeDom.PositionsTokens(s.TokensWithLexes);
                            this.positionsElements = new CodeDom.PositionsElements(elements);
                            this.matchedBraces = p.MatchedBraces;
                            // The parsed scanner, parser and elements are also handed to the
                            // shared CodeDomBuilder under this file's path.
                            this.codeDomBuilder.RegisterParsedCodeInDOM(this.GetFilePath(), s, p, elements);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception from the parser becomes a single error task and the parse
                        // counts as failed.
                        var newErrorTaskItem = this.CreateErrorTaskItem(ex.Message.GetSpanFromSyntaxErrorMsg(), 
                                                                        this.GetFilePath(),
                                                                        ex.Message.CleanMessage(),
                                                                        TaskPriority.Normal,
                                                                        TaskCategory.BuildCompile,
                                                                        (MARKERTYPE)MARKERTYPE2.MARKER_WARNING,
                                                                        TaskErrorCategory.Error);
                        this.errorListProvider.Tasks.Add(newErrorTaskItem);
                        return false;
                    }
                    return true;
                }
                return false;
            }
            finally
            {
                this.parsing = false;
            }
        }

        private void ParsingToCheck()
        {
            bool parsedOK;
            lock (this.locker)
            {
                // Returns at once when the tokens are current, a parse is running, or the last
                // parse failed on text that has not changed since.
                if (this.validTokens || this.parsing || this.failedParsing)
                {
                    return;
                }
                this.validTokens = false;

                parsedOK = this.FullParser(GetTextLines());

                if (parsedOK)
                {
                    this.validTokens = true;

                    if (!this.completedFirstParse)
                    {
                        this.completedFirstParse = true;
                        // The first successful parse recolorizes every line, 0 through
                        // GetLineCount() - 1.
                        this.Recolorize(0, this.GetLineCount() - 1);
                    }
                    else if (this.ParsingInvalidSpan.iStartLine > -1)
                    {
                        this.Recolorize(this.ParsingInvalidSpan.iStartLine, this.ParsingInvalidSpan.iEndLine);
                    }

                    // The span is cleared only on success. After a failure it keeps growing until
                    // a parse succeeds.
                    this.ClearParsingInvalidSpan();
                }
                else
                {
                    // Blocks further parse attempts until OnChangeLineText clears the flag.
                    this.failedParsing = true;
                }
            }
        }

        //Parses expression built by set of tokens specified by span
        //parsedExpression - Expression DOM element if it found
        private bool TryParseExpression(TextSpan span, out BaseElement parsedExpression)
        {
            parsedExpression = null;
            string txt;
            // The span's text may run over several lines. A failed read reports no expression.
            if (ErrorHandler.Failed((GetTextLines().GetLineText(span.iStartLine, span.iStartIndex,
                                                                span.iEndLine, span.iEndIndex, out txt))))
            {
                return false;
            }
            try
            {
                // The text is encoded as ASCII, so any non-ASCII character reaches the scanner as
                // '?'.
                Scanner scanner = new Scanner(new MemoryStream(Encoding.ASCII.GetBytes(txt)));
                ExpressionParser parser = new ExpressionParser(scanner);

                parser.Parse();
                if (parser.Root == null)
                {
                    return false;
                };

                //here we build structure of elements that were parsed from token stream
                var elements = new List<BaseElement>();
                // The root is prepared with BuildInfrustructure before it is returned as the
                // expression.
                parser.Root.BuildInfrustructure(elements);
                parsedExpression = parser.Root;
                return true;
            }
            catch (Exception)
            {
                // Any exception from scanning or parsing means the text is not an expression, and
                // the backward walk in GetExpressionExtent goes on.
                return false;
            }
        }
    }
}
