/*
 * Authoring scope that answers every editor query with nothing: null data tips, declarations,
 * methods and go-to results, with an empty span wherever one must be returned.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;

namespace MisaBex.UnrealScriptPackage.LanguageService
{
    public class UnrealScriptAuthoringScopeEmpty : AuthoringScope
    {
        public override string GetDataTipText(int line, int col, out TextSpan span)
        {
            // The out span must be assigned, so an empty span accompanies the null.
            span = new TextSpan();
            return null;
        }

        public override Declarations GetDeclarations(IVsTextView view, int line, int col, TokenInfo info, ParseReason reason)
        {
            return null;
        }

        public override Methods GetMethods(int line, int col, string name)
        {
            return null;
        }

        public override string Goto(VSConstants.VSStd97CmdID cmd, IVsTextView textView, int line, int col, out TextSpan span)
        {
            span = new TextSpan();
            return null;
        }
    }
}
