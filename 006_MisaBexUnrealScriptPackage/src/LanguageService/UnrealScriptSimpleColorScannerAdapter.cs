using Microsoft.VisualStudio.Package;
using System.ComponentModel.Design;
using MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor;




namespace MisaBex.UnrealScriptPackage.LanguageService
{
	/// <summary>
	/// Initial implementatoin of scanner with some state handling that came with tokenizer
	/// </summary>
	class UnrealScriptSimpleColorScannerAdapter : IScanner
	{
        private IColorScan scanner;
        public UnrealScriptSimpleColorScannerAdapter()
        {
            scanner = new Scanners.SimpleColor.Scanner();
        }
        /// <summary>
        /// Scans and tokenizes the next token. The token is described by supplying a initialized TokenInfo object.
        /// Various fields are set to describe the token. 
        /// </summary>
        /// <param name="tokenInfo">TokenInfo structure containing information about the token.</param>
        /// <param name="state">Specifies the state of the scanner on the previous line. When the scope is restored, this scanner should start scanning in this state.</param>
        /// <returns>If there is another token on this line to scan, then MoveNext should return true otherwise return false.</returns>
        public bool ScanTokenAndProvideInfoAboutIt(TokenInfo tokenInfo, ref int state)
        {
            int tokStart, tokEnd;
            var tokenType = scanner.GetNext(ref state, out tokStart, out tokEnd);
            UnrealScriptAdvScannerAdapter.ProcessLex(tokenInfo, tokStart, tokEnd, tokenType);
            // Returns false at EOF; the TokenInfo has already been filled from the EOF token by
            // then.
            return tokenType != (int) Tokens.EOF;
        }

        /// <summary>
        /// Sets the source for the scanner.
        /// </summary>
        /// <param name="source">Source to scan</param>
        /// <param name="offset">The number of characters from the begining of the source file where the scanning should begin.</param>
        public void SetSource(string source, int offset)
        {
            scanner.SetSource(source, offset);
        }
    }
}
