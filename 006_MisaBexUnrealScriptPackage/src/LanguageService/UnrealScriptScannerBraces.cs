using System;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;


namespace MisaBex.UnrealScriptPackage.LanguageService
{

    /// <summary>
    /// Scanner class for tokenizing source code. 
    /// </summary>
    ///<remarks>
    /// Creates the scanner used in parsing the text in a source file.
    /// In order to support the syntax highlighting and statement completion, a custom 
    /// scanner was needed that would recognize the keywords and tokens of the  
    /// Code was ported over from Microsoft.VisualStudio.Package.Samples.Sources.Samples.LanguageService.FseScanner and 
    /// modified as need for UnrealScript.
    /// </remarks>
    internal class UnrealScriptScannerBraces : IScanner
    {
        #region private fields

        private IVsTextBuffer buffer;
        private string source;
        private int offset;
        private const string braces = "()[]{}";

        /// <summary>
        /// Which state is the parser in
        /// </summary>
        private enum ParseState
        {
            InText,
            InQuotes,
            InComment
        }


        #endregion


        #region ctor

        /// <summary>
        /// Constructor of the scanner object. Need to initialize the buffer that is passed in
        /// to be used in processing the source text.
        /// </summary>
        /// <param name="buffer">The buffer to be scanned.</param>
        public UnrealScriptScannerBraces(IVsTextBuffer buffer)
        {
            this.buffer = buffer;
        }

        #endregion


        #region IScanner Members

        /// <summary>
        /// Scans and tokenizes the next token. The token is described by supplying a initialized TokenInfo object.
        /// Various fields are set to describe the token.  
        /// </summary>
        /// <param name="tokenInfo">TokenInfo structure containing information about the token.</param>
        /// <param name="state">Specifies the state of the scanner on the previous line. When the scope is restored, this scanner should start scanning in this state.</param>
        /// <returns>If there is another token on this line to scan, then MoveNext should return true otherwise return false.</returns>
        public bool ScanTokenAndProvideInfoAboutIt(TokenInfo tokenInfo, ref int state)
        {
            // The offset moves only on success, so later calls resume right after the last token's
            // inclusive end.
            bool result = GetNextToken(offset, tokenInfo, ref state);
            if (result)
            {
                //we moved to the next token
                this.offset = tokenInfo.EndIndex + 1;
            }
            return result;
        }

        /// <summary>
        /// Sets the source for the scanner.
        /// </summary>
        /// <param name="source">Source to scan</param>
        /// <param name="offset">The number of characters from the begining of the source file where the scanning should begin.</param>
        public void SetSource(string source, int offset)
        {
            this.offset = offset;
            this.source = source;
        }

        #endregion
#region private methods
        /// <summary>
        /// Returns false once startIndex reaches the end of the source. State is never changed.
        /// </summary>
        private bool GetNextToken(int startIndex, TokenInfo tokenInfo, ref int state)
        {
            bool foundToken = false;
            int index = startIndex;
            if (index < source.Length)
            {
                foundToken = true;
                tokenInfo.StartIndex = index;
                char currentCharacter = source[index];
                // Every punctuation character is its own one-character token coloured as a
                // keyword. For example, "a.b" gives a, ., b.
                if (char.IsPunctuation(currentCharacter))
                {
                    tokenInfo.Type = TokenType.Operator;
                    tokenInfo.Color = TokenColor.Keyword;
                    tokenInfo.EndIndex = index;
                    if (braces.IndexOf(currentCharacter) != -1)
                    {
                        tokenInfo.Trigger = TokenTriggers.MatchBraces;
                    }
                }
                else if (char.IsWhiteSpace(currentCharacter))
                {
                    //eat up all white spaces
                    while (true)
                    {
                        index++;
                        bool whiteSpace = index < source.Length && char.IsWhiteSpace(source[index]);
                        if (!whiteSpace)
                            break;
                    }
                    tokenInfo.Type = TokenType.WhiteSpace;
                    tokenInfo.Color = TokenColor.Text;
                    // Index stops one past the run, so the inclusive end is index - 1. For
                    // example, spaces at 3..5 give EndIndex 5.
                    tokenInfo.EndIndex = index - 1;
                }
                else
                {
                    //eat up all the characters in the token
                    while (true)
                    {
                        index++;
                        bool charPart = index < source.Length && !(char.IsPunctuation(source[index]) || char.IsWhiteSpace(source[index]));
                        if (!charPart)
                            break;
                    }
                    tokenInfo.Type = TokenType.Identifier;
                    tokenInfo.Color = TokenColor.Identifier;
                    tokenInfo.EndIndex = index - 1;
                }
            }
            return foundToken;
        }
#endregion
    }
}
