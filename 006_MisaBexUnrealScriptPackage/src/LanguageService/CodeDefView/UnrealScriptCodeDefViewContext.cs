/*
 * Hands the Code Definition window one fixed location through IVsCodeDefViewContext. The
 * constructor stores a file, a span and a symbol name, and each getter answers for item 0 only;
 * any other index yields E_INVALIDARG with a null or zero output.
 */
using System.Diagnostics;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDefView
{
    /// <summary>
    /// What the Code Definition window shows: the one definition that Go To Definition finds for
    /// the caret, as its file and the start of its name span.
    /// </summary>
    [DebuggerDisplay("{symbolName} {filePath}({span.iStartLine}, {span.iStartIndex})")]
    public class UnrealScriptCodeDefViewContext : IVsCodeDefViewContext
    {
        private readonly string filePath;
        /// <summary>
        /// Only iStartLine and iStartIndex are reported; the end of the span is never read.
        /// </summary>
        private readonly TextSpan span;
        private readonly string symbolName;

        public UnrealScriptCodeDefViewContext(string filePath, TextSpan span, string symbolName)
        {
            this.filePath = filePath;
            this.span = span;
            this.symbolName = symbolName;
        }

        public int GetCount(out uint pcItems)
        {
            // Fixed at 1, which matches the item-0 checks in the getters below.
            pcItems = 1;
            return VSConstants.S_OK;
        }

        public int GetFileName(uint iItem, out string pbstrFilename)
        {
            pbstrFilename = iItem == 0 ? filePath : null;
            return iItem == 0 ? VSConstants.S_OK : VSConstants.E_INVALIDARG;
        }

        public int GetLine(uint iItem, out uint piLine)
        {
            piLine = iItem == 0 ? (uint)span.iStartLine : 0;
            return iItem == 0 ? VSConstants.S_OK : VSConstants.E_INVALIDARG;
        }

        public int GetCol(uint iItem, out uint piCol)
        {
            piCol = iItem == 0 ? (uint)span.iStartIndex : 0;
            return iItem == 0 ? VSConstants.S_OK : VSConstants.E_INVALIDARG;
        }

        public int GetSymbolName(uint iItem, out string pbstrSymbolName)
        {
            pbstrSymbolName = iItem == 0 ? symbolName : null;
            return iItem == 0 ? VSConstants.S_OK : VSConstants.E_INVALIDARG;
        }
    }
}
