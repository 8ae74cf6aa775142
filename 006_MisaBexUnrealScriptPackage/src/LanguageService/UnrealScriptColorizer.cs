using System;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;
using System.Runtime.InteropServices;

namespace MisaBex.UnrealScriptPackage.LanguageService
{
    /// <summary>
    /// Colorizes the text based on the scanner
    /// </summary>
    public class UnrealScriptColorizer : Colorizer
    {
#region private fields
        private readonly UnrealScriptAdvScannerAdapter scanner;

#endregion
        
        /// <summary>
        /// Creates the new instance of the UnrealScriptColorizer class
        /// </summary>
        /// <param name="svc">Specified the language service that provide back end services for syntax coloring</param>
        /// <param name="buffer">Specifies the text line buffer for which we are building the object model</param>
        /// <param name="scanner">Specifies the language specific scanner object to use when parsing</param>
        /// <param name="codeDomBuilder">Specifies the code model builder</param>
        public UnrealScriptColorizer(Microsoft.VisualStudio.Package.LanguageService svc, IVsTextLines buffer, IScanner scanner, CodeDomBuilder codeDomBuilder)
            : base(svc, buffer, scanner)
        {
            // Null when another scanner type is passed. In that case every character keeps the
            // plain text colour.
            this.scanner = scanner as UnrealScriptAdvScannerAdapter;
        }


        /// <summary>
        /// Before the color rules can be applied to the scanned text, the scanner must break the text. This is accomplished by obtaining a pointer to the VsColorableLine interface.
        /// During each line parse, the scanner uses this interface to determine the start and end indexes of the text being scanned.
        /// </summary>
        /// <param name="line">The currect line being scanned.</param>
        /// <param name="length">The length of the text being scanned.</param>
        /// <param name="ptr">A pointer to the characters being scanned.</param>
        /// <param name="state">Specifies the state of the scanner on the previous line. When the sope is restored, this scanner should start scanning in this state.</param>
        /// <param name="attrs"></param>
        /// <returns>The scanner state to use when scanning the next line.</returns>
        public override int ColorizeLine(int line, int length, IntPtr ptr, int state, uint[] attrs)
        {
            // Everything is first reset to plain text, so characters that no token covers never
            // keep stale colours.
            if (attrs != null)
            {
                for (int i = 0; i < length; i++)
                { attrs[i] = (uint)TokenColor.Text; }
            }

            if (scanner != null)
            {
                try
                {
                    string codePart;
                    codePart = Marshal.PtrToStringUni(ptr, length);
                    scanner.SetCurrentLine(line);

                    scanner.SetSource(codePart, 0);
                    // EndIndex -1 marks that no token has been scanned yet on this line.
                    var lastTokenInfo = new TokenInfo() { EndIndex = -1 };
                    while (scanner.ScanTokenAndProvideInfoAboutIt(lastTokenInfo, ref state))
                    {
                        if (attrs != null)
                        {
                            // The length bound guards against token ends that run past the line
                            // text.
                            for (var i = lastTokenInfo.StartIndex; i <= lastTokenInfo.EndIndex && i < length; i++)
                            {
                                attrs[i] = (uint)lastTokenInfo.Color;
                            }
                        }
                    }

                    //Scan for additional info (like braces...)
                    if (attrs != null)
                    {
                        // The second pass paints over the token colours with extra info such as
                        // brace highlights, so it must run after the main scan.
                        while (scanner.ProvideAdvInfoAboutIt(lastTokenInfo))
                        {
                            for (var i = lastTokenInfo.StartIndex; i <= lastTokenInfo.EndIndex && i < length; i++)
                            {
                                attrs[i] = (uint)lastTokenInfo.Color;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            
            // The returned state carries multi-line constructs into the next line.
            return state;
        }

        /// <summary>
        /// The tokens of one line, as the formatter, smart indent and token searches read them. The
        /// scanner is set to the line first, as ColorizeLine does, so the last parse's tokens and
        /// elements come from this line.
        /// </summary>
        public override TokenInfo[] GetLineInfo(IVsTextLines buffer, int line, IVsTextColorState colorState)
        {
            if (scanner != null)
            {
                scanner.SetCurrentLine(line);
            }
            return base.GetLineInfo(buffer, line, colorState);
        }
    }
}
