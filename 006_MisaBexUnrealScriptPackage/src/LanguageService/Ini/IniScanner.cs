/*
 * Splits one line of ini text at a time into colorizer tokens: section names in brackets, keys,
 * '=', values, quoted strings and ';' comments. The caller passes each line with SetSource, then
 * calls ScanTokenAndProvideInfoAboutIt until it returns false. The shared int state carries a
 * ParseState value between calls. That state decides how plain text is read: as a section name, a
 * key, a value or a quoted string.
 */
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;

namespace MisaBex.UnrealScriptPackage.LanguageService.Ini
{

    internal class IniScanner : IScanner
    {
        IVsTextBuffer buffer;
        string source;
        int offset;

        /// <summary>
        /// The casts go past the built-in TokenColor values. Zero-based entries 6 and 7 of the
        /// colorable items list in IniLanguageService are named Delimiter and Declared Types.
        /// </summary>
        const TokenColor DelimiterColor = (TokenColor)6;
        const TokenColor DeclaredTypeColor = (TokenColor)7;

        public IniScanner(IVsTextBuffer buffer)
        {
            this.buffer = buffer;
        }

        public bool ScanTokenAndProvideInfoAboutIt(TokenInfo tokenInfo, ref int state)
        {
            // offset was set by SetSource or by the previous token. Moving it to EndIndex + 1
            // makes the next call start on the first character after this token.
            bool result = GetNextToken(offset, tokenInfo, ref state);

            if (result)
            {
                offset = tokenInfo.EndIndex + 1;
            }

            return result;
        }

        public void SetSource(string source, int offset)
        {
            this.offset = offset;
            this.source = source;
        }

        enum ParseState
        {
            InVariableName,
            InSectionName,
            InQuote,
            InValue
        }
        private bool GetNextToken(int startIndex, TokenInfo tokenInfo, ref int state)
        {
            bool isToken = false;

            int i = startIndex;

            if (i < source.Length)
            {
                isToken = true;
                tokenInfo.StartIndex = i;

                char ch = source[i];
                if (ch == '[')
                {
                    tokenInfo.Token = (int)ch;
                    tokenInfo.Type = TokenType.Delimiter;
                    tokenInfo.Color = DelimiterColor;
                    tokenInfo.EndIndex = i;
                    tokenInfo.Trigger = TokenTriggers.MatchBraces;
                    // '[' only opens a section when we are reading a key. Inside a value or a
                    // quote it is still coloured as a delimiter but does not change the mode.
                    if (state == (int)ParseState.InVariableName)
                    {
                        state = (int)ParseState.InSectionName;
                    }
                    return isToken;
                }

                if (ch == ']')
                {
                    tokenInfo.Token = (int)ch;
                    tokenInfo.Type = TokenType.Delimiter;
                    tokenInfo.Color = DelimiterColor;
                    tokenInfo.EndIndex = i;
                    tokenInfo.Trigger = TokenTriggers.MatchBraces;
                    if (state == (int)ParseState.InSectionName)
                    {
                        state = (int)ParseState.InVariableName;
                    }
                    return isToken;
                }

                if (ch == '"')
                {
                    tokenInfo.Token = (int)ch;
                    tokenInfo.Type = TokenType.Delimiter;
                    tokenInfo.Color = DelimiterColor;
                    tokenInfo.EndIndex = i;
                    tokenInfo.Trigger = TokenTriggers.MatchBraces;

                    // A quote toggles the mode. A closing quote returns to InValue, so text after
                    // it is read as more of the value.
                    state = (state == (int)ParseState.InQuote) ? (int)ParseState.InValue : (int)ParseState.InQuote;
                    return isToken;
                }

                // Inside a quote or a section name '=' is part of the text.
                if (ch == '=' && state != (int)ParseState.InQuote && state != (int)ParseState.InSectionName)
                {
                    tokenInfo.Token = (int)ch;
                    tokenInfo.Type = TokenType.Operator;
                    tokenInfo.Color = DelimiterColor;
                    tokenInfo.EndIndex = i;
                    state = (int)ParseState.InValue;
                    return isToken;
                }

                // Reads up to, but not including, ']' or the end of the line. For "[Core]" this
                // gives '[' at 0, the section name over 1..4, and ']' at 5.
                if (state == (int)ParseState.InSectionName)
                {
                    while (i < source.Length && source[i] != ']') ++i;
                    tokenInfo.Type = TokenType.Keyword;
                    tokenInfo.Color = DeclaredTypeColor;
                    tokenInfo.EndIndex = i - 1;
                    return isToken;
                }

                if (state == (int)ParseState.InQuote)
                {
                    while (i < source.Length && source[i] != '"') ++i;
                    tokenInfo.Type = TokenType.String;
                    tokenInfo.Color = TokenColor.String;
                    tokenInfo.EndIndex = i - 1;
                    return isToken;
                }

                // A comment is only recognised where a key could start, so ';' inside a value
                // stays value text.
                if (ch == ';' && state == (int)ParseState.InVariableName)
                {
                    while (i < source.Length) ++i;
                    tokenInfo.Type = TokenType.LineComment;
                    tokenInfo.Color = TokenColor.Comment;
                    tokenInfo.EndIndex = i - 1;
                    return isToken;
                }

                // The key runs up to the first '='. For "Path=Foo" this gives the key over 0..3
                // and '=' at 4; the value then starts at 5.
                if (state == (int)ParseState.InVariableName)
                {
                    while (i < source.Length && source[i] != '=') ++i;
                    tokenInfo.Type = TokenType.Identifier;
                    tokenInfo.Color = TokenColor.Keyword;
                    tokenInfo.EndIndex = i - 1;
                    return isToken;
                }

                if (state == (int)ParseState.InValue)
                {
                    while (i < source.Length && source[i] != '"') ++i;
                    tokenInfo.Type = TokenType.Literal;
                    tokenInfo.Color = TokenColor.Text;
                    tokenInfo.EndIndex = i - 1;
                    // No quote follows, so the value runs to the end of the line and the mode goes
                    // back to reading a key.
                    if (i >= source.Length || source[i] != '"')
                    {
                        state = (int)ParseState.InVariableName;
                    }
                    return isToken;
                }
            }
            else
            {
                // The call that finds no text left returns false and resets the mode. An unclosed
                // quote or section therefore does not carry over to the next line.
                state = (int)ParseState.InVariableName;
            }

            return isToken;
        }
    }

}
