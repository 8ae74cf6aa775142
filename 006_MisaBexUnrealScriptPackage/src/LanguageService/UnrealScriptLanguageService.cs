/*
 * Provides the Visual Studio language service for UnrealScript .uc files. One CodeDomBuilder is
 * handed to every source, colorizer, scanner, view filter, code window manager, authoring scope
 * and object browser the service creates, so all of them read the same parsed model. ParseSource
 * chooses the path: a request with reason None that is not terminating triggers FullParse, which
 * feeds the first project's files plus a bundled resource into the builder and rebuilds the object
 * browser; other reasons build a scope for outlining, brace matching or method tips. Parse errors
 * raised by the builder reach the error list through the handler attached in the constructor.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows;
using EnvDTE;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptPackage.Interfaces;
using MisaBex.UnrealScriptPackage.LanguageService.AutoComplete;
using MisaBex.UnrealScriptPackage.LanguageService.AutoComplete.MemberLists;
using MisaBex.UnrealScriptPackage.LanguageService.AutoComplete.MemberLists.AutosVariable;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing;
using MisaBex.UnrealScriptPackage.LanguageService.TypeAndMemberDropDownBars;
using CodeWindowManager = Microsoft.VisualStudio.Package.CodeWindowManager;
using Source = Microsoft.VisualStudio.Package.Source;
using Task = System.Threading.Tasks.Task;

namespace MisaBex.UnrealScriptPackage.LanguageService
{
    /// <summary>
    /// This GUID is read back through typeof(UnrealScriptLanguageService).GUID in
    /// GetLanguagePreferences, so it also keys the stored language preferences.
    /// </summary>
    [Guid("3EF0D353-00AD-4A86-BBF1-9E1B55BA3FA0")]
    public class UnrealScriptLanguageService : Microsoft.VisualStudio.Package.LanguageService
    {
        private readonly CodeDomBuilder codeDomBuilder = new CodeDomBuilder();
        /// <summary>
        /// The array position is the index that GetColorableItem serves, and its length drives
        /// GetItemCount.
        /// </summary>
        private ColorableItem[] colorableItemsList;
        /// <summary>
        /// Stays null until the ErrorListProvider property is first read.
        /// </summary>
        private ErrorListProvider errorListProvider;
        /// <summary>
        /// Stays null until GetLanguagePreferences first runs, and is then reused.
        /// </summary>
        private LanguagePreferences preferences;
        /// <summary>
        /// Stays null until the first full parse, and a new browser replaces it on each later full
        /// parse.
        /// </summary>
        private UnrealScriptObjectBrowser objectBrowser;

        public UnrealScriptLanguageService() : base()
        {
            // Entry order is the index order: 0 is plain text, 1 is keyword, and so on up to 8 for
            // parameter. Only the number entry is bold, and every entry has Color.Empty as its
            // background.
            colorableItemsList = new[]
            {
                new ColorableItem("Unreal Script - Text", "Unreal Script - Text", COLORINDEX.CI_SYSPLAINTEXT_FG,
                    COLORINDEX.CI_USERTEXT_BK, Color.Black, Color.Empty, FONTFLAGS.FF_DEFAULT),
                new ColorableItem("Unreal Script - Keyword", "Unreal Script - Keyword", COLORINDEX.CI_BLUE,
                    COLORINDEX.CI_USERTEXT_BK, Color.Blue, Color.Empty, FONTFLAGS.FF_DEFAULT),
                new ColorableItem("Unreal Script - Comment", "Unreal Script - Comment", COLORINDEX.CI_DARKGREEN,
                    COLORINDEX.CI_USERTEXT_BK, Color.DarkGreen, Color.Empty, FONTFLAGS.FF_DEFAULT),
                new ColorableItem("Unreal Script - Identifier", "Unreal Script - Identifier", COLORINDEX.CI_USERTEXT_FG,
                    COLORINDEX.CI_USERTEXT_BK, Color.Black, Color.Empty, FONTFLAGS.FF_DEFAULT),
                new ColorableItem("Unreal Script - String", "Unreal Script - String", COLORINDEX.CI_MAROON,
                    COLORINDEX.CI_USERTEXT_BK, Color.Maroon, Color.Empty, FONTFLAGS.FF_DEFAULT),
                new ColorableItem("Unreal Script - Number", "Unreal Script - Number", COLORINDEX.CI_BROWN,
                    COLORINDEX.CI_USERTEXT_BK, Color.Brown, Color.Empty, FONTFLAGS.FF_BOLD),
                new ColorableItem("Unreal Script - Delimiter", "Unreal Script - Delimiter", COLORINDEX.CI_BROWN,
                    COLORINDEX.CI_USERTEXT_BK, Color.Brown, Color.Empty, FONTFLAGS.FF_DEFAULT),
                new ColorableItem("Unreal Script - Declared Types", "Unreal Script - Declared Types",
                    COLORINDEX.CI_AQUAMARINE, COLORINDEX.CI_USERTEXT_BK, Color.FromArgb(0x2B, 0x91, 0xAF),
                    Color.Empty, FONTFLAGS.FF_DEFAULT),
                new ColorableItem("Unreal Script - Parameter", "Unreal Script - Parameter", COLORINDEX.CI_AQUAMARINE,
                    COLORINDEX.CI_USERTEXT_BK, Color.Gray, Color.Empty, FONTFLAGS.FF_DEFAULT)
            };
            // The builder lives as long as the service, so every source, view and scope shares it;
            // the handler is attached once, and each full parse reuses the same builder.
            codeDomBuilder.OnParseError += delegate (string file, string message)
            {
                // Only the start line and start index are read from the span taken out of the
                // message text. The task is filed under the BuildCompile category at the Message
                // level, with a cleaned message and no hierarchy.
                var textSpan = message.GetSpanFromSyntaxErrorMsg();
                ErrorListProvider.AddNewTaskTo(null, file, textSpan.iStartLine, textSpan.iStartIndex,
                    message.CleanMessage(), TaskCategory.BuildCompile, TaskErrorCategory.Message);
            };
        }

        /// <summary>
        /// The provider is created from the current Site on first use and reused afterwards. The
        /// parse-error handler, every created source and FullParse's exception path therefore write
        /// to one error list.
        /// </summary>
        public ErrorListProvider ErrorListProvider =>
            errorListProvider ?? (errorListProvider = new ErrorListProvider(Site));

        public override string Name => "Unreal Script";

        public override CodeWindowManager CreateCodeWindowManager(IVsCodeWindow codeWindow, Source source)
        {
            return new UnrealScriptCodeWindowManager(this, codeDomBuilder, codeWindow, source);
        }

        public override TypeAndMemberDropdownBars CreateDropDownHelper(IVsTextView forView)
        {
            return new UnrealScriptTypeAndMemberDropdownBars(forView, this);
        }

        public override Source CreateSource(IVsTextLines buffer)
        {
            // Each source gets a fresh colorizer from GetColorizer, and with it a fresh scanner,
            // all bound to the shared builder.
            return new UnrealScriptSource(this, ErrorListProvider, buffer, GetColorizer(buffer), codeDomBuilder);
        }

        public override ViewFilter CreateViewFilter(CodeWindowManager mgr, IVsTextView newView)
        {
            GetIVsDebugger();
            return new UnrealScriptViewFilter(this, codeDomBuilder, mgr, newView);
        }

        public override int GetColorableItem(int index, out IVsColorableItem item)
        {
            // Out-of-range requests return E_INVALIDARG and leave item null. For example, with
            // nine entries, index 9 or -1 fails and index 8 returns the parameter item.
            var result = VSConstants.E_INVALIDARG;
            item = null;
            if (colorableItemsList != null && index >= 0 && index < colorableItemsList.Length)
            {
                item = colorableItemsList[index];
                result = VSConstants.S_OK;
            }

            return result;
        }

        public override Colorizer GetColorizer(IVsTextLines buffer)
        {
            return new UnrealScriptColorizer(this, buffer, GetScanner(buffer), codeDomBuilder);
        }

        public override string GetFormatFilterList()
        {
            // The description and the file pattern are separated by a newline.
            return "UnrealScript files (*.uc)\n*.uc";
        }

        public override int GetItemCount(out int count)
        {
            count = 0;
            // This reports one less than the array length, so the nine entries give a count of 8.
            // A null or empty array gives 0.
            if (colorableItemsList != null && colorableItemsList.Length > 0) count = colorableItemsList.Length - 1;
            return VSConstants.S_OK;
        }

        public override LanguagePreferences GetLanguagePreferences()
        {
            // Init runs only on creation, so preferences load once per service instance.
            if (preferences == null)
            {
                preferences = new LanguagePreferences(Site, typeof(UnrealScriptLanguageService).GUID, Name);
                preferences.Init();
            }

            return preferences;
        }

        public override int GetProximityExpressions(IVsTextBuffer buffer, int line, int col, int cLines,
            out IVsEnumBSTR ppEnum)
        {
            var result = VSConstants.E_NOTIMPL;
            ppEnum = null;

            // Only IVsTextLines buffers that already have a source get a result. Any other buffer
            // leaves ppEnum null and returns E_NOTIMPL.
            if (buffer is IVsTextLines lines)
            {
                var source = GetSource(lines);
                if (source != null)
                {
                    var tokenInfo = new TokenInfo();
                    var text = source.GetText();
                    // The request carries the whole buffer text, the caret position and an empty
                    // TokenInfo, with reason Autos.
                    var req = CreateParseRequest(source, line, col, tokenInfo, text, source.GetFilePath(),
                        ParseReason.Autos, null);

                    // The authoring scope is itself returned as the enumerator of expressions for
                    // the debugger.
                    var nf = new AutosUnrealScriptAuthoringScope(source, req, this, codeDomBuilder);
                    ppEnum = nf;

                    result = VSConstants.S_OK;
                }
            }

            return result;
        }

        public override IScanner GetScanner(IVsTextLines buffer)
        {
            return new UnrealScriptAdvScannerAdapter(this, buffer, codeDomBuilder);
        }

        public override void OnCaretMoved(CodeWindowManager mgr, IVsTextView textView, int line, int col)
        {
            // The base handling runs first. The dropdowns are then synchronized to the caret only
            // when the manager implements ICodeSynchronize.
            base.OnCaretMoved(mgr, textView, line, col);
            (mgr as ICodeSynchronize)?.Synchronize(textView, line, col);
        }

        public override void OnIdle(bool periodic)
        {
            var source = GetSource(LastActiveTextView);
            // A source whose LastParseTime is int.MaxValue is set back to 0 before the base idle
            // processing runs.
            if (source != null && source.LastParseTime == int.MaxValue)
                source.LastParseTime = 0;
            MyGoogleAnalitics.Save(true);
            base.OnIdle(periodic);
        }

        public override AuthoringScope ParseSource(ParseRequest req)
        {
            // Only this case goes to FullParse and returns its empty scope. Every other reason,
            // and a null request, falls through to UnrealScriptAuthoringScope.
            if (req != null && req.Reason == ParseReason.None && !req.Terminate)
                return FullParse();

            var result = new UnrealScriptAuthoringScope(req, this, codeDomBuilder);
            if (req != null)
            {
                switch (req.Reason)
                {
                    case ParseReason.Check:
                    {
                        if (GetSource(req.View) is UnrealScriptSource source)
                        {
                            // Each outlining element is turned into a text span.
                            var allDomElements = CodeNavigator.GetAllOutlinings(source);
                            // expand all regions
                            foreach (var item in allDomElements)
                            {
                                var span = item.GetTextSpan();
                                // Single-line elements are skipped, so ProcessHiddenRegions is
                                // switched on only once a span covers at least two lines.
                                if (span.iStartLine != span.iEndLine)
                                {
                                    req.Sink.ProcessHiddenRegions = true;
                                    req.Sink.AddHiddenRegion(span);
                                }
                            }
                        }

                        break;
                    }
                    // The guard means that highlight requests are handled only when the sink asks
                    // for brace matching. Without it they return the plain scope.
                    case ParseReason.HighlightBraces when req.Sink.BraceMatching:
                    {
                        if (GetSource(req.View) is UnrealScriptSource us)
                        {
                            // CodeNavigator gets the first try. The source's own search for an
                            // opening brace runs only when the navigator reports no match.
                            if (!CodeNavigator.FindBraceMatching(us, req))
                            {
                                // The search starts one column left of the caret, at the character
                                // just typed or passed.
                                if (us.FindOpeningBraceMatching(req.Line, req.Col - 1, out var match))
                                {
                                    // The closing side is the one character before the sink
                                    // column. For example, a caret at column 10 marks columns 9 to
                                    // 10 on the sink line, which is paired with the found opening
                                    // span.
                                    req.Sink.MatchPair(new TextSpan {iStartLine = match.iStartLine, iStartIndex = match.iStartIndex, iEndLine = match.iEndLine, iEndIndex = match.iEndIndex},
                                        new TextSpan {iStartLine = req.Sink.Line, iStartIndex = req.Sink.Column - 1, iEndLine = req.Sink.Line, iEndIndex = req.Sink.Column}, 1);
                                    req.Sink.FoundMatchingBrace = true;
                                }
                            }
                        }

                        break;
                    }
                    case ParseReason.MethodTip:
                    {
                        if (GetSource(req.View) is UnrealScriptSource source)
                        {
                            // A new CodeNavigator is built over the shared builder for each
                            // method-tip request.
                            result.MethodTipElement =
                                IntelliSense.BuildMethodTip(new CodeNavigator(codeDomBuilder), req, source);
                        }

                        break;
                    }
                }
            }

            return result;
        }

        public override void SynchronizeDropdowns()
        {
            // The base dropdowns are refreshed first, and then the manager's own synchronization
            // runs at the caret.
            base.SynchronizeDropdowns();
            var activeView = LastActiveTextView;
            if (activeView != null)
            {
                var mgr = GetCodeWindowManagerForView(activeView);
                var sync = mgr as ICodeSynchronize;
                if (sync != null)
                    try
                    {
                        var line = -1;
                        var index = -1;
                        var hr = activeView.GetCaretPos(out line, out index);
                        // If the caret position cannot be read, synchronization is skipped, and
                        // any exception thrown during it is swallowed.
                        if (hr != VSConstants.S_OK)
                            return;
                        sync.Synchronize(activeView, line, index);
                    }
                    catch
                    {
                    }
            }
        }

        public override int ValidateBreakpointLocation(IVsTextBuffer buffer, int line, int col, TextSpan[] pCodeSpan)
        {
            // Only an indexed source whose model is valid is checked. In every other case the
            // breakpoint is accepted at the given point further down.
            if (GetSource((IVsTextLines) buffer) is IIndexedTokensAndElementsInterface source)
            {
                if (source.IsValid)
                {
                    var elements = source.GetElements(line + 1);
                    if (elements != null)
                        foreach (var element in elements)
                        {
                            var react = element;
                            // A statement qualifies only if it is not a local variable declaration
                            // and one of its ancestors is a function declaration.
                            var allow = !(react is LocalVariableDeclarationStatement) &&
                                        react is CodeStatement;
                            if (allow)
                                if (react != null)
                                    while (react.Parent != null)
                                    {
                                        react = react.Parent;
                                        if (react is BaseFunctionDeclaration)
                                        {
                                            if (pCodeSpan != null)
                                            {
                                                // The accepted span has zero width, at the requested
                                                // line and column.
                                                pCodeSpan[0].iStartLine = line;
                                                pCodeSpan[0].iStartIndex = col;
                                                pCodeSpan[0].iEndLine = line;
                                                pCodeSpan[0].iEndIndex = col;
                                            }

                                            return VSConstants.S_OK;
                                        }
                                    }
                        }

                    // A valid source with no qualifying statement on the line rejects the
                    // breakpoint with S_FALSE.
                    return VSConstants.S_FALSE;
                }
            }

            // For sources that cannot be checked, the breakpoint is accepted as a zero-width span
            // at the request point.
            if (pCodeSpan != null)
            {
                pCodeSpan[0].iStartLine = line;
                pCodeSpan[0].iStartIndex = col;
                pCodeSpan[0].iEndLine = line;
                pCodeSpan[0].iEndIndex = col;
            }

            return VSConstants.S_OK;
        }

        private static string GetFilePathFromResource(string text)
        {
            // The resource text is written to a .uc file in the temp folder so that it can go
            // through the same path-based Parse as project files. Each full parse writes the same
            // file again, so its entry in the model is replaced and no files pile up.
            var fileOutput = Path.Combine(Path.GetTempPath(), "ArrayBody.uc");
            // The false argument overwrites the file rather than appending, and the text is
            // written as ASCII.
            var sw = new StreamWriter(fileOutput, false, Encoding.ASCII);
            sw.Write(text);
            sw.Close();
            return fileOutput;
        }

        private static void IterateItems(ProjectItems dteProjectItems, IVsStatusbar statusBar, Func<string, bool> functor)
        {
            foreach (ProjectItem item in dteProjectItems)
            {
                // Only items of this kind with at least one file are parsed, and DTE's FileNames
                // index starts at 1. The bool returned by the functor is ignored.
                if (functor != null && item.Kind == "{6bb5f8ee-4483-11d3-8bcf-00c04f8ec28c}" && item.FileCount > 0)
                {
                    statusBar?.SetText($"Parsing file: {item.FileNames[1]}");

                    functor(item.FileNames[1]);
                }

                // Child items are visited whatever the parent's kind, so files inside folders are
                // reached too.
                if (item.ProjectItems != null) IterateItems(item.ProjectItems, statusBar, functor);
            }
        }

        /// <summary>
        /// Parses every project file plus the bundled ArrayBody resource into the shared
        /// CodeDomBuilder. It always returns an empty scope, because its only
        /// job is to fill the builder that the colorizer, scanner, views and object browser all
        /// read from.
        /// </summary>
        private AuthoringScope FullParse()
        {
            var statusBar = (IVsStatusbar) GetService(typeof(SVsStatusbar));
            statusBar?.SetText("Parsing source code...");
            try
            {
                // An exception here stops the loop at the failing file and also skips the resource
                // parse.
                IterateFilesInProject(statusBar);
                codeDomBuilder.Parse(GetFilePathFromResource(Resources.ArrayBody));
            }
            catch (Exception ex)
            {
                ErrorListProvider.AddNewTaskTo(null, ex.Source, 1, 1,
                    "Error during parsing files: " + ex.Message, TaskCategory.BuildCompile,
                    TaskErrorCategory.Message);
            }

            statusBar?.SetText("Parsing source code finished.");
            // The object browser is built after parsing, so it sees whatever the builder holds
            // even when the parse stopped part-way. The library of the previous full parse is
            // unregistered first, so that one library is registered at a time.
            objectBrowser?.UnregisterLibrary();
            objectBrowser = UnrealScriptObjectBrowserFactory.Create(this, codeDomBuilder);
            // The returned scope carries no data, because the useful result of this method is the
            // filled builder.
            AuthoringScope scope = new UnrealScriptAuthoringScopeEmpty();

            return scope;
        }

        private void IterateFilesInProject(IVsStatusbar statusBar)
        {
            // A failed DTE lookup throws here. Because FullParse calls this method inside its try,
            // that error ends up in the error list.
            var dte = GetService(typeof(DTE)) as DTE;
            if (dte.Solution.Projects.Count > 0)
            {
                // Projects is indexed from 1, so only the first project in the solution is parsed.
                // A solution with no projects parses only the resource.
                var project = dte.Solution.Projects.Item(1);
                IterateItems(project.ProjectItems, statusBar, codeDomBuilder.Parse);
            }
        }
    }
}
