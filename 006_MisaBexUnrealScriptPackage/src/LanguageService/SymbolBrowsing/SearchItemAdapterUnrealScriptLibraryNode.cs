using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using System;

namespace MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing {
    public class SearchItemAdapterUnrealScriptLibraryNode : BaseElementAdapterUnrealScriptLibraryNode {
        public SearchItemAdapterUnrealScriptLibraryNode(UnrealScriptLanguageService service, CodeDomBuilder codeDomBuilder, string name, string url, BaseElement element)
            : base(service, codeDomBuilder, name, url, element) {
            string lineNumberText = string.Empty;
            // The start line and column of the name element's span go into the label, counted
            // from 1 as the editor shows them.
            TextSpan ts = NameElement.GetTextSpan();
            Source source = service.GetSource(url);
            if(null != source) {
                lineNumberText = source.GetLine(ts.iStartLine);
            }
            // The label takes the form "file(line, column) : source line", for example "a.uc(12,
            // 4) : var int X;". If the source line is unavailable or empty, the separator and text
            // are left out.
            string lineText = Url + "(" + (ts.iStartLine + 1) + ", " + (ts.iStartIndex + 1) + ")" + (!String.IsNullOrEmpty(lineNumberText) ? " : " : String.Empty) +
                lineNumberText;
            // The computed label replaces the name that was passed to the base constructor.
            Rename(lineText, 0);
        }

        /// <summary>
        /// Get the text for a given browse object based on the value
        /// requested.
        /// </summary>
        /// <param name="tto">Context in which the text will be used.
        /// </param>
        /// <returns>The text to use in the user interface.</returns>
        /// <remarks>
        /// For reference nodes, if a prefix text is requested,
        /// it returns String.Empty to avoid disturbing the name.
        /// </remarks>
        protected override string GetTextWithOwnership(VSTREETEXTOPTIONS tto) {
            // Both prefix variants return empty text, so the label is shown without any prefix.
            if(tto == VSTREETEXTOPTIONS.TTO_PREFIX || tto == VSTREETEXTOPTIONS.TTO_PREFIX2) {
                return String.Empty;
            }
            return base.GetTextWithOwnership(tto);
        }
    }
}
