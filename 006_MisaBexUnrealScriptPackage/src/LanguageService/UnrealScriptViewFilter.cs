/*
 * Filters editor commands for UnrealScript views. It reports certain command ids as enabled or
 * disabled and intercepts snippet insertion, surround-with, call hierarchy and find-references
 * before default handling. It also builds debugger data tips and performs smart indentation from
 * the previous line's tokens. Find-references and call hierarchy both locate the element under the
 * caret through a CodeNavigator over the shared CodeDomBuilder. They then pass the results to the
 * object search or the call browser wrapped in ElementsNavInfo.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.TextManager.Interop;

using Microsoft.VisualStudio.Package;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using MisaBex.UnrealScriptDomainObjectModel.Variable;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using SelreVik.UnrealScriptParser;
using QUT.Gppg;

namespace MisaBex.UnrealScriptPackage.LanguageService
{
    public class UnrealScriptViewFilter : ViewFilter
    {

        /// <summary>
        /// Of these scope GUIDs, Solution is the one LoadSearchResult passes to the object search.
        /// </summary>
        private const string All = "{A5A527EA-CF0A-4ABF-B501-EAFE6B3BA5C6}";
        private const string FSSelectedComponents = "{C2146638-C2FE-4C1E-A49D-64AE971EEF39}";
        private const string Frameworks = "{3168518C-B7C9-4E0C-BD51-E3321CA7B4D8}";
        private const string OBSelectedComponents = "{41FD0B24-8D2B-48C1-B1DA-AACF13A5570F}";
        private const string Solution = "{B1BA9461-FC54-45B3-A484-CB6DD0B95C94}";
        /// <summary>
        /// Command id in the VSStd2K group that HandlePreExec sends to CallGraph in calls-from
        /// mode.
        /// </summary>
        private const uint VSStd2K_ViewInCallHeirarchy = 2301;

        /// <summary>
        /// Code model shared with the navigators and nav infos created for find and call hierarchy.
        /// </summary>
        private CodeDomBuilder codeDomBuilder;
        private UnrealScriptLanguageService service;



        #region Constructors

        public UnrealScriptViewFilter(UnrealScriptLanguageService service, CodeDomBuilder codeDomBuilder, CodeWindowManager mgr, IVsTextView view)
            : base(mgr, view)
        {
            this.service = service;
            this.codeDomBuilder = codeDomBuilder;
        }

        #endregion


        #region Methods

        /// <summary>
        /// Status value QueryCommandStatus returns for commands this filter disables.
        /// </summary>
        public static int DisableMenuItemStatus()
        {
            return -2147221231;
        }

        /// <summary>
        /// VSStd2K ids reported as disabled; because DisabledVSStd97MenuItems always returns false,
        /// no command outside that group is disabled here.
        /// </summary>
        public static bool DisabledVSStd2KMenuItems(uint nCmdId)
        {
            return nCmdId == 0x103 || nCmdId == 258 || nCmdId == 0xfb || nCmdId == 0x453;
        }

        public static bool DisabledVSStd97MenuItems(uint nCmdId)
        {
            return false;
        }

        public static int EnableMenuItemStatus()
        {
            return (int)(OLECMDF.OLECMDF_SUPPORTED | OLECMDF.OLECMDF_ENABLED);
        }

        /// <summary>
        /// These two ids are the snippet commands HandlePreExec intercepts, and 0x77b below is the
        /// find-references command it intercepts.
        /// </summary>
        public static bool EnabledVSStd2KMenuItems(uint nCmdId)
        {
            return nCmdId == 0x143 || nCmdId == 0x619;
        }

        public static bool EnabledVSStd97MenuItems(uint nCmdId)
        {
            return nCmdId == 0x77b;
        }

        /// <summary>
        /// Starts from the hovered text and, while debugging, asks the debugger for a value to
        /// append. If the text is "Health" and the debugger returns "Health = 100", '=' is found at
        /// 7 and followed by a space, so the tip becomes "Health" + " " + "= 100". A debugger reply
        /// of "Health=100" gives "Health=100".
        /// </summary>
        public override int GetFullDataTipText(string textValue, TextSpan ts, out string fullTipText)
        {
            fullTipText = textValue;

            IVsTextLines lines;

            // S_FALSE from GetBuffer ends early, leaving the raw hovered text as the tip.
            if (TextView.GetBuffer(out lines) == VSConstants.S_FALSE)
            {
                return VSConstants.S_FALSE;
            }

            try
            {
                IVsDebugger dbg = service.GetIVsDebugger();

                if (dbg != null && CodeWindowManager.LanguageService.IsDebugging)
                {
                    // When ts is empty, the default empty span is what the debugger receives.
                    TextSpan[] span = new TextSpan[1] { new TextSpan() };

                    if (!TextSpanHelper.IsEmpty(ts))
                    {
                        span[0] = ts;

                        if (TextSpanHelper.IsEmpty(span[0]))
                        {
                            return VSConstants.S_FALSE;
                        }
                    }

                    string expandableTip;

                    int hr = dbg.GetDataTipValue(lines, span, null, out expandableTip);

                    fullTipText = expandableTip;

                    // This specific result is passed straight back, with the debugger's text as
                    // the tip.
                    if (hr == 0x45001)
                    {
                        return hr;
                    }

                    if (!String.IsNullOrEmpty(expandableTip) && expandableTip != textValue)
                    {
                        int index = expandableTip.IndexOf('=');
                        if (index >= 0)
                        {
                            string sep = (index < expandableTip.Length - 1 && expandableTip[index + 1] == ' ') ? " " : String.Empty;

                            fullTipText = textValue + sep + expandableTip.Substring(index);
                        }
                    }
                }
            }
            catch (COMException)
            {
            }

            // A COM failure from the debugger is swallowed above; an empty tip, from that or from
            // the debugger's reply, falls back to the hovered text.
            if (String.IsNullOrEmpty(fullTipText))
            {
                fullTipText = textValue;
            }

            return VSConstants.S_OK;
        }


        /// <summary>
        /// Returning true marks a command as handled, so the base filter does not run it. The
        /// snippet command is always consumed even without a provider, while surround-with is
        /// consumed only when the browser reports it should stop and otherwise reaches the base
        /// handler.
        /// </summary>
        public override bool HandlePreExec(ref Guid guidCmdGroup, uint nCmdId, uint nCmdexecopt, IntPtr pvaIn, IntPtr pvaOut)
        {

            if (guidCmdGroup == VSConstants.VSStd2K)
            {

                if (nCmdId == 0x143)
                {
                    ExpansionProvider expansionProvider = GetExpansionProvider();

                    if (this.TextView != null && expansionProvider != null)
                    {
                        bool shouldStop = expansionProvider.DisplayExpansionBrowser(this.TextView, "Insert Snippet", null, false, null, false);

                        if (shouldStop)
                        {
                            return true;
                        }
                    }

                    return true;
                }
                else if (nCmdId == 0x619)
                {
                    ExpansionProvider expansionProvider = GetExpansionProvider();

                    if (this.TextView != null && expansionProvider != null)
                    {
                        bool shouldStop = expansionProvider.DisplayExpansionBrowser(this.TextView, "Surround With", null, false, null, false);

                        if (shouldStop)
                        {
                            return true;
                        }
                    }
                }
                else if (nCmdId == VSStd2K_ViewInCallHeirarchy)
                {
                    int line;
                    int col;

                    if (TextView.GetCaretPos(out line, out col) == VSConstants.S_OK)
                    {
                        CallGraph(codeDomBuilder, service.GetSource(TextView), line, col, __VSCALLBROWSERMODE.CBM_CALLSFROM);
                    }

                    return true;
                }
            }
            else
            {
                // Any command group other than VSStd2K is matched here by id alone.
                if (nCmdId == 0x77b)
                {
                    int line;
                    int col;

                    if (TextView.GetCaretPos(out line, out col) == VSConstants.S_OK)
                    {
                        // The search runs on the UI thread: it reads the editor's source and
                        // reports through the status bar and the search service, which belong
                        // to that thread.
                        Find(codeDomBuilder, service.GetSource(TextView), line, col);
                    }

                    return true;
                }
            }

            return base.HandlePreExec(ref guidCmdGroup, nCmdId, nCmdexecopt, pvaIn, pvaOut);
        }

        public override bool HandleSmartIndent()
        {
            int line;
            int col;

            TextView.GetCaretPos(out line, out col);

            if (line == 0)
            {
                return true;
            }

            TokenInfo[] lastLine = Source.GetColorizer().GetLineInfo(Source.GetTextLines(), line - 1, Source.ColorState);

            if (lastLine == null || lastLine.Length == 0)
            {
                return true;
            }

            bool indent = false;
            int lastTokenPos = -1;
            int i = 0;

            // Finds the first non-whitespace token of the previous line; its start position marks
            // where the indentation ends. A line that opens with '{' or Begin Object makes the new
            // line indent one more level.
            while (i < lastLine.Length)
            {
                if (lastLine[i].Token == (int)UnrealScriptParserTokens.WHITESPACE)
                {
                    // On an all-whitespace line this ends one past the last whitespace token, so
                    // the whole line becomes indentation.
                    lastTokenPos = lastLine[i].EndIndex + 1;
                }
                else
                {
                    lastTokenPos = lastLine[i].StartIndex;

                    if (lastLine[i].Token == '{' || lastLine[i].Token == (int)UnrealScriptParserTokens.BEGIN_OBJECT)
                        indent = true;

                    break;
                }
                i++;
            }

            i = lastLine.Length - 1;

            // Scans backward past trailing whitespace so a line ending in '{' also indents.
            while (i >= 0)
            {
                if (lastLine[i].Token == (int)UnrealScriptParserTokens.WHITESPACE)
                {
                }
                else
                {
                    if (lastLine[i].Token == '{')
                        indent = true;
                    break;
                }
                i--;
            }

            // Reads column 0 up to the first token; a position still at -1 falls back to 0, giving
            // an empty indent.
            string lastLineCode = Source.GetText(line - 1, 0, line - 1, lastTokenPos >= 0 ? lastTokenPos : 0);

            // A trailing '\r' is dropped so the line break itself is not copied.
            string indentCode = lastLineCode.EndsWith("\r") ? lastLineCode.Substring(0, lastLineCode.Length - 1) : lastLineCode;

            System.Text.StringBuilder sb = new System.Text.StringBuilder(indentCode.Length);

            for (i = 0; i < indentCode.Length; i++)
            {
                char ch = indentCode[i];

                if (ch == '\t' || ch == '\r')
                    sb.Append(ch);
                else
                    sb.Append(' ');
            }

            indentCode = sb.ToString();
            if (indent)
            {
                indentCode += "\t";
            }

            // Inserts at the caret through a zero-length span.
            Source.SetText(line, col, line, col, indentCode);

            return false;
        }

        /// <summary>
        /// Commands neither enabled nor disabled by these lists fall through to the base filter.
        /// </summary>
        protected override int QueryCommandStatus(ref Guid guidCmdGroup, uint nCmdId)
        {
            if (guidCmdGroup == VSConstants.VSStd2K)
            {
                if (EnabledVSStd2KMenuItems(nCmdId))
                    return EnableMenuItemStatus();
                else if (DisabledVSStd2KMenuItems(nCmdId))
                    return DisableMenuItemStatus();
            }
            else
            {
                if (EnabledVSStd97MenuItems(nCmdId))
                    return EnableMenuItemStatus();
                else if (DisabledVSStd97MenuItems(nCmdId))
                    return DisableMenuItemStatus();
            }

            return base.QueryCommandStatus(ref guidCmdGroup, nCmdId);
        }


        #endregion

        /// <summary>
        /// Finds the element under the caret and roots the call browser at it in the given mode;
        /// nothing happens when the call browser service is unavailable.
        /// </summary>
        private void CallGraph(CodeDomBuilder codeDomBuilder, Source source, int line, int col, __VSCALLBROWSERMODE mode)
        {
            IVsCallBrowser callBrowser = service.GetService(typeof(SVsCallBrowser)) as IVsCallBrowser;

            if (callBrowser != null)
            {
                CodeNavigator cn = new CodeNavigator(codeDomBuilder);

                BaseElement baseElement = cn.FindElement(source, line, col);


                List<BaseElement> associatedDeclarations = new List<BaseElement>();

                associatedDeclarations.Add(baseElement);

                callBrowser.SetRootAtNavInfo((int)mode, new ElementsNavInfo(service, this.codeDomBuilder, associatedDeclarations));

            }

        }
        /// <summary>
        /// Reports progress on the status bar when one exists, including each file name the
        /// navigator raises through OnSearchProcess. It then passes the found element and its
        /// references to the object search.
        /// </summary>
        private void Find(CodeDomBuilder codeDomBuilder, Source source, int line, int col)
        {

            if (source == null)
                return;

            IVsStatusbar statusBar = (IVsStatusbar)service.GetService(typeof(SVsStatusbar));

            if (statusBar != null)
            {
                statusBar.SetText("Finding all references...");
            }

            CodeNavigator cn = new CodeNavigator(codeDomBuilder);

            cn.OnSearchProcess += delegate (string fileName) {

                if (statusBar != null)
                {
                    statusBar.SetText("Searching in file " + fileName);
                }
            };

            BaseElement baseElement;

            List<BaseElement> references = cn.FindAllReferences(source, line, col, out baseElement);

            if (statusBar != null)
            {
                statusBar.SetText("Load References...");
            }

            LoadSearchResult(baseElement, references);
        }
        /// <summary>
        /// Runs a substring search over references, scoped by the Solution GUID. The search name is
        /// the source element's ToString, or "Code Element" when no element was found, and the nav
        /// info carries the references so the results list them.
        /// </summary>
        private void LoadSearchResult(BaseElement sourceElement, List<BaseElement> references)
        {
            IVsFindSymbol findSymbol = service.GetService(typeof(SVsObjectSearch)) as IVsFindSymbol;

            if (findSymbol != null)
            {

                Guid g = new Guid(Solution);

                VSOBSEARCHCRITERIA2[] searchCriteria =
                {
				new VSOBSEARCHCRITERIA2 {
                    dwCustom = 1,
					eSrchType = VSOBSEARCHTYPE.SO_SUBSTRING,
					grfOptions = (uint) _VSOBSEARCHOPTIONS.VSOBSO_LOOKINREFS,
					szName = sourceElement != null ? sourceElement.ToString() : "Code Element",
                    pIVsNavInfo = new ElementsNavInfo(service, codeDomBuilder, references)
				}
			};

                findSymbol.DoSearch(ref g, searchCriteria);
            }
        }
    }
}
