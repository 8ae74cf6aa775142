using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.VisualStudio.TextManager.Interop;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptPackage;
using MisaBex.UnrealScriptPackage.LanguageService.AutoComplete;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDefView;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing;
using MisaBex.UnrealScriptParser;
using UnrealScriptHost;
using VsHost;

namespace UnrealScriptPackageTests
{
    /// <summary>
    /// The .uc language service's jobs on the sample project, the package's services on the host
    /// stand-ins as the example joins them: the project is opened once, which parses its classes
    /// into the code model. A document's Source cannot be made under Mono (its constructor reads
    /// the language preferences through WPF), so where a job goes through it, the test takes the
    /// package's classes the Source hands the request to, as the example's commands do.
    /// </summary>
    [TestClass]
    public class LanguageServiceTest
    {
        private static PackageHost host;
        private static CodeNavigator navigator;

        [ClassInitialize]
        public static void OpenSample(TestContext context)
        {
            host = new PackageHost();
            host.Open(Path.Combine(PackageHost.SampleFolder, "SampleSource.udkproj"));
            host.WaitForParse();
            navigator = host.Scope(ParseReason.QuickInfo, PackageHost.View(Uc("SamplePawn")), 0, 0).CodeNavigator;
        }

        private static string Uc(string name)
        {
            return Path.Combine(PackageHost.SampleFolder, "SampleGame", "Classes", name + ".uc");
        }

        /// <summary>
        /// The code model's element at a one-based line and column of a sample class.
        /// </summary>
        private static BaseElement At(string name, int line, int col)
        {
            return navigator.CodeDomBuilder.FindClosedDomElementByLineColumn(Uc(name), line - 1, col - 1);
        }

        private static string Names(Declarations list)
        {
            return string.Join(" ", Enumerable.Range(0, list.GetCount()).Select(list.GetDisplayText));
        }

        private static string Texts(IVsSimpleObjectList2 list)
        {
            uint count;
            list.GetItemCount(out count);
            return string.Join(" ", Enumerable.Range(0, (int)count).Select(i =>
            {
                string text;
                list.GetTextWithOwnership((uint)i, VSTREETEXTOPTIONS.TTO_DEFAULT, out text);
                return text;
            }));
        }

        /// <summary>
        /// The target of go to definition from a one-based position, as "file(line,col)", one-based.
        /// </summary>
        private static string Goto(string name, int line, int col)
        {
            TextSpan span;
            string file = navigator.Goto(At(name, line, col), CodeNavigator.NavigateTo.Definition, out span);
            return Path.GetFileName(file) + "(" + (span.iStartLine + 1) + "," + (span.iStartIndex + 1) + ")";
        }

        /// <summary>
        /// The editor's colour state of a buffer: every line starts in the scanner's start state.
        /// </summary>
        private class ColorState : IVsTextColorState
        {
            public int GetColorStateAtStartOfLine(int iLine, out int piState)
            {
                piState = 0;
                return VSConstants.S_OK;
            }

            public int ReColorizeLines(int iTopLine, int iBottomLine)
            {
                return VSConstants.S_OK;
            }
        }

        /// <summary>
        /// Opening the project parses its classes into the code model; a syntax error goes to the
        /// error list with the message alone, at its (zero-based) line.
        /// </summary>
        [TestMethod]
        public void ProjectParse_ClassesInModel_SyntaxErrorInErrorList()
        {
            var classes = navigator.GetAllClasses(null).Select(unit => ((ClassKindDeclaration)unit.CodeDeclaration).Name.Name).ToList();
            CollectionAssert.IsSubsetOf(new[] { "SampleGameInfo", "SampleHeavyPawn", "SamplePawn" }, classes);
            var error = host.UnrealScript.ErrorListProvider.Tasks.Cast<TaskListItem>().First(task => task.Document.EndsWith("SampleWeapon.uc"));
            Assert.AreEqual("8: Syntax error, unexpected IF", error.Line + ": " + error.Text);
        }

        /// <summary>
        /// The buffer parse of a document (its Source's FullParser): the buffer's text is parsed
        /// with its tokens and braces and, though it has a syntax error, takes the file's place in
        /// the code model as far as the parser recovered. Brace matching finds a closing brace's
        /// partner in the parse's braces under the key FindBraceMatching makes for the caret.
        /// </summary>
        [TestMethod]
        public void BufferParse_WithError_ModelEntry_MatchedBraces()
        {
            var buffer = TextBuffer.Open(Uc("SampleWeapon"));
            var scanner = new Scanner { BuildTokens = true };
            scanner.SetSource(buffer.GetText().ToString(), 0);
            var parser = new Parser(scanner) { BuildMatchedBraces = true };
            parser.Parse();
            Assert.AreEqual(1, scanner.SyntaxErrors.Count);

            var elements = new List<BaseElement>();
            parser.Root.BuildInfrustructure(elements);
            var model = new CodeDomBuilder();
            model.RegisterParsedCodeInDOM(buffer.FileName, scanner, parser, elements);
            Assert.AreEqual("Ammo", model.FindClosedDomElementByLineColumn(buffer.FileName, 10, 2).ToString());

            // The caret after the '}' that ends Fire (line 13) finds the '{' on line 7.
            TextSpan partner = parser.MatchedBraces[new LexLocationEx(13, 0, 0, 13, 1, 0, null, 0)].GetTextSpan();
            Assert.AreEqual("6:0", partner.iEndLine + ":" + (partner.iEndIndex - 1));
        }

        /// <summary>
        /// Colouring, line by line through the service's colorizer, each line starting in the state
        /// the line before left: a comment opened on one line colours the next up to its end.
        /// </summary>
        [TestMethod]
        public void Colouring_KeywordTypeStringNumberAndTwoLineComment()
        {
            var buffer = new TextBuffer("var int Ammo; /* a\nclip */ S = \"Clip\" $ 30;");
            Colorizer colorizer = host.UnrealScript.GetColorizer(buffer);
            int state = 0;
            var colours = new string[2];
            for (int line = 0; line < 2; line++)
            {
                var attributes = new uint[buffer[line].Length];
                IntPtr text = Marshal.StringToHGlobalUni(buffer[line]);
                state = colorizer.ColorizeLine(line, buffer[line].Length, text, state, attributes);
                Marshal.FreeHGlobal(text);
                colours[line] = string.Concat(attributes.Select(colour => colour & 0xFF));
            }
            // 0 text, 1 keyword, 2 comment, 3 identifier, 4 string, 5 number, 6 delimiter
            Assert.AreEqual("111011103333602222", colours[0]);
            Assert.AreEqual("222222203060444444060556", colours[1]);
        }

        /// <summary>
        /// Outlining and the document outline: the blocks of a class that span lines (a function,
        /// the default properties), which the Check parse adds as hidden regions and the outline
        /// lists.
        /// </summary>
        [TestMethod]
        public void Outlining_BlocksOfTheClass()
        {
            var unit = (CompileUnit)navigator.CodeDomBuilder.GetRootElementByFullFilePath(Uc("SamplePawn"));
            var regions = unit.FindAllOutliningElements().Select(block => block + " " + block.GetTextSpan().iStartLine + "-" + block.GetTextSpan().iEndLine);
            Assert.AreEqual("TakeHit 5-16, defaultproperties 18-22", string.Join(", ", regions));
        }

        /// <summary>
        /// Parameter info: the scope of a MethodTip request gives the tip of the function a call
        /// names, resolved through the navigator (TakeHit called on a SamplePawn variable).
        /// </summary>
        [TestMethod]
        public void ParameterInfo_TipOfTheCalledFunction()
        {
            BaseElement function;
            Modifiers modifier;
            navigator.FindReferedElement(At("SampleGameInfo", 10, 7), CodeNavigator.NavigateTo.Declaration, out function, out modifier);
            var scope = host.Scope(ParseReason.MethodTip, PackageHost.View(Uc("SampleGameInfo"), 9, 14), 9, 14);
            scope.MethodTipElement = (FunctionDeclaration)((FunctionDeclarationStatement)function).FunctionDeclaration;

            Methods tip = scope.GetMethods(9, 14, "TakeHit");
            string name, display, description;
            tip.GetParameterInfo(0, 0, out name, out display, out description);
            Assert.AreEqual("TakeHit(int Damage)", tip.GetName(0) + "(" + display + ")");
        }

        /// <summary>
        /// Quick info, from the element under the caret as the scope resolves it: the comment above
        /// the declaration of a variable and of the class named after extends.
        /// </summary>
        [TestMethod]
        public void QuickInfo_CommentAboveTheDeclaration()
        {
            Assert.AreEqual("The armor mended after each hit.", navigator.QuickInfo(CodeNavigator.ResolveForNavigation(At("SampleHeavyPawn", 10, 12))));
            Assert.AreEqual("A pawn whose armor takes part of each hit.", navigator.QuickInfo(CodeNavigator.ResolveForNavigation(At("SampleHeavyPawn", 2, 33))));
        }

        /// <summary>
        /// Complete Word: the snippet shortcuts, keywords and classes that start with the word at
        /// the caret, each once (a shortcut that is also a keyword is the snippet).
        /// </summary>
        [TestMethod]
        public void Completion_SnippetsKeywordsAndClasses()
        {
            var view = new TextView(new TextBuffer("\tS"), 0, 2);
            var list = host.Scope(ParseReason.CompleteWord, view, 0, 2).GetDeclarations(view, 0, 2, new TokenInfo(), ParseReason.CompleteWord);
            var glyphs = Enumerable.Range(0, list.GetCount()).ToDictionary(list.GetDisplayText, list.GetGlyph);
            Assert.AreEqual(MisaBex.UnrealScriptPackage.LanguageService.Snippets.Snippets.SnippetImageIndex, glyphs["state"]);
            Assert.AreEqual((int)StandardGlyphGroup.GlyphKeyword, glyphs["static"]);
            Assert.AreEqual(0, glyphs["SamplePawn"]);
        }

        /// <summary>
        /// Member list after '.': the name before the dot resolves to its declaration, whose type
        /// gives the class to list (Hero. lists SamplePawn's variables and functions).
        /// </summary>
        [TestMethod]
        public void MemberList_AfterDot_MembersOfTheVariablesClass()
        {
            BaseElement hero;
            Modifiers modifier;
            navigator.FindReferedElement(At("SampleGameInfo", 10, 2), CodeNavigator.NavigateTo.Declaration, out hero, out modifier);
            NamespaceNode type = new VariableDeclarationCodeNavigationHelper(navigator.CodeDomBuilder).FindNamespaceNode(hero, default(NavigationContext));
            var list = new AutoCompleteDeclarations(host.UnrealScript);
            navigator.AddCompileUnitScope(string.Empty, list, type.FirstElement, true, modifier);
            Assert.AreEqual("Armor TakeHit", Names(list));
        }

        /// <summary>
        /// Name lookup through extends: a name the class does not declare is looked up in the class
        /// it extends (Armor and super.TakeHit in SampleHeavyPawn), and the class's own scope lists
        /// the inherited members too.
        /// </summary>
        [TestMethod]
        public void NameLookup_ThroughExtends()
        {
            Assert.AreEqual("SamplePawn.uc(4,9)", Goto("SampleHeavyPawn", 10, 3));
            Assert.AreEqual("SamplePawn.uc(6,10)", Goto("SampleHeavyPawn", 9, 9));
            var list = new AutoCompleteDeclarations(host.UnrealScript);
            navigator.AddCompileUnitScope(string.Empty, list, navigator.CodeDomBuilder.GetRootElementByFullFilePath(Uc("SampleHeavyPawn")), true, Modifiers.None);
            Assert.AreEqual("Armor Mend TakeHit", Names(list));
        }

        /// <summary>
        /// Go to definition from a local's use to its declaration, which the Code Definition
        /// window shows through the context its manager makes of the target.
        /// </summary>
        [TestMethod]
        public void GotoDefinition_AndCodeDefinitionWindow()
        {
            TextSpan span;
            string file = navigator.Goto(At("SamplePawn", 11, 12), CodeNavigator.NavigateTo.Definition, out span);
            var window = new UnrealScriptCodeDefViewContext(file, span, "code");
            uint line, col;
            window.GetFileName(0, out file);
            window.GetLine(0, out line);
            window.GetCol(0, out col);
            Assert.AreEqual("SamplePawn.uc 7:11", Path.GetFileName(file) + " " + line + ":" + col);
        }

        /// <summary>
        /// Navigation bar: the view's text parsed into its class and members, sorted, the member
        /// whose lines hold the caret selected.
        /// </summary>
        [TestMethod]
        public void NavigationBar_ClassAndMembers_SelectionAtTheCaret()
        {
            var view = PackageHost.View(Uc("SampleHeavyPawn"));
            TypeAndMemberDropdownBars bars = host.UnrealScript.CreateDropDownHelper(view);
            ArrayList types = new ArrayList(), members = new ArrayList();
            int type = -1, member = -1;
            bars.OnSynchronizeDropdowns(host.UnrealScript, view, 0, 0, types, members, ref type, ref member);
            view.SetCaretPos(8, 0);
            bars.OnSynchronizeDropdowns(host.UnrealScript, view, 8, 0, types, members, ref type, ref member);

            Func<ArrayList, string> labels = list => string.Join(" ", list.Cast<DropDownMember>().Select(entry => entry.Label));
            Assert.AreEqual("SampleHeavyPawn; Mend TakeHit; TakeHit", labels(types) + "; " + labels(members) + "; " + ((DropDownMember)members[member]).Label);
        }

        /// <summary>
        /// Each item of a library list as "file:line" (zero-based), where going to its source leads.
        /// </summary>
        private static string Places(IVsSimpleObjectList2 list)
        {
            uint count;
            list.GetItemCount(out count);
            return string.Join(" ", Enumerable.Range(0, (int)count).Select(i =>
            {
                string file;
                uint line;
                list.GetSourceContextWithOwnership((uint)i, out file, out line);
                return Path.GetFileName(file) + ":" + line;
            }));
        }

        /// <summary>
        /// Find All References shows through the object-browser library: a parsed class is a node
        /// whose children are its members, an enum one node, a reference search lists each use
        /// handed to it (the calls of TakeHit) at its file and line, counted from 1 in its label,
        /// as often as it is asked, and the nav info of the uses names this library.
        /// </summary>
        [TestMethod]
        public void Library_ClassMembers_ReferenceSearch()
        {
            var library = new UnrealScriptObjectBrowser(host.UnrealScript, navigator.CodeDomBuilder);
            IVsSimpleObjectList2 classes, members, found;
            library.GetList2((uint)_LIB_LISTTYPE.LLT_CLASSES, 0, null, out classes);
            StringAssert.Contains(Texts(classes), "SampleGameInfo SampleHeavyPawn SamplePawn SampleArena ERoundResult");
            Assert.IsFalse(Texts(classes).Contains("RR_"));
            classes.GetList2(2, (uint)_LIB_LISTTYPE.LLT_MEMBERS, 0, null, out members);
            Assert.AreEqual("Armor TakeHit", Texts(members));

            var uses = new ElementsNavInfo(host.UnrealScript, navigator.CodeDomBuilder, new List<BaseElement> { At("SampleGameInfo", 10, 7), At("SampleGameInfo", 11, 7), At("SampleHeavyPawn", 9, 9) });
            var search = new[] { new VSOBSEARCHCRITERIA2 { szName = "TakeHit", pIVsNavInfo = uses } };
            library.GetList2((uint)_LIB_LISTTYPE.LLT_REFERENCES, 0, search, out found);
            Assert.AreEqual("SampleGameInfo.uc:9 SampleGameInfo.uc:10 SampleHeavyPawn.uc:8", Places(found));
            StringAssert.Contains(Texts(found), "SampleGameInfo.uc(10, 7)");
            library.GetList2((uint)_LIB_LISTTYPE.LLT_REFERENCES, 0, search, out found);
            Assert.AreEqual("SampleGameInfo.uc:9 SampleGameInfo.uc:10 SampleHeavyPawn.uc:8", Places(found));
            Guid navInfoLibrary, libraryGuid;
            uses.GetLibGuid(out navInfoLibrary);
            library.GetGuid(out libraryGuid);
            Assert.AreEqual(libraryGuid, navInfoLibrary);
        }

        /// <summary>
        /// View Call Hierarchy: the library, made as the full parse makes it, claims the call
        /// browser; rooted with the nav info CallGraph builds for the function under the caret
        /// (PlayRound), a calls-from request lists the functions it calls at their declarations,
        /// and a listed function's nav info roots the request at it in turn.
        /// </summary>
        [TestMethod]
        public void Library_CallHierarchy_CallsFrom()
        {
            var library = UnrealScriptObjectBrowserFactory.Create(host.UnrealScript, navigator.CodeDomBuilder);
            uint flags;
            library.GetLibFlags2(out flags);
            Assert.AreEqual((uint)_LIB_FLAGS2.LF_SUPPORTSCALLBROWSER, flags & (uint)_LIB_FLAGS2.LF_SUPPORTSCALLBROWSER);
            Func<IVsNavInfo, IVsSimpleObjectList2> callsFrom = root =>
            {
                IVsSimpleObjectList2 list;
                library.GetList2((uint)_LIB_LISTTYPE.LLT_MEMBERS, 0, new[] { new VSOBSEARCHCRITERIA2 { grfOptions = (uint)_VSOBSEARCHOPTIONS2.VSOBSO_CALLSFROM, pIVsNavInfo = root } }, out list);
                return list;
            };
            var calls = callsFrom(new ElementsNavInfo(host.UnrealScript, navigator.CodeDomBuilder, new List<BaseElement> { At("SampleArena", 15, 10) }));
            Assert.AreEqual("TakeHit ScoreRound SampleHeavyPawn.uc:6 SampleArena.uc:21", Texts(calls) + " " + Places(calls));
            IVsNavInfo takeHit;
            calls.GetNavInfo(0, out takeHit);
            Assert.AreEqual("SamplePawn.uc:5", Places(callsFrom(takeHit)));
        }

        /// <summary>
        /// Smart indent, format and the brace-matching fallback read a line's tokens from the
        /// colorizer, in the parser's codes they compare with: leading blanks are a WHITESPACE
        /// token, a brace a delimiter with its character as code, a comment line one COMMENT.
        /// </summary>
        [TestMethod]
        public void LineTokens_ForIndentFormatAndBraces()
        {
            var buffer = TextBuffer.Open(Uc("SamplePawn"));
            Colorizer colorizer = host.UnrealScript.GetColorizer(buffer);
            Func<int, TokenInfo[]> tokens = line => colorizer.GetLineInfo(buffer, line, new ColorState());
            Assert.AreEqual((int)Tokens.COMMENT, tokens(0).Single().Token);
            Assert.AreEqual("{ Delimiter", (char)tokens(6).Single().Token + " " + tokens(6).Single().Type);
            Assert.AreEqual((int)Tokens.WHITESPACE, tokens(10)[0].Token);
            Assert.AreEqual(TokenType.Identifier, tokens(10)[1].Type);
        }

        /// <summary>
        /// Breakpoint validation and the Autos window ask the service about a buffer: while the
        /// buffer has no parse index (no Source), a breakpoint stays where it was asked for and the
        /// Autos are left to the debugger.
        /// </summary>
        [TestMethod]
        public void BreakpointAndAutos_WithoutParseIndex()
        {
            var buffer = TextBuffer.Open(Uc("SamplePawn"));
            var span = new TextSpan[1];
            Assert.AreEqual(VSConstants.S_OK, host.UnrealScript.ValidateBreakpointLocation(buffer, 10, 1, span));
            Assert.AreEqual("10:1", span[0].iStartLine + ":" + span[0].iStartIndex);
            IVsEnumBSTR autos;
            Assert.AreEqual(VSConstants.E_NOTIMPL, host.UnrealScript.GetProximityExpressions(buffer, 10, 1, 1, out autos));
            // A class of a header alone has no code body, and no globals.
            var scanner = new Scanner();
            scanner.SetSource("class A extends Object;", 0);
            var parser = new Parser(scanner);
            parser.Parse();
            Assert.AreEqual(0, parser.Root.GetAllGlobalVariables().Count);
        }
    }
}
