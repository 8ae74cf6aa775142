/*
 * Answers Visual Studio's editor queries for one parse request of UnrealScript source: data tips,
 * completion lists, method tips and go-to commands. Each query gets the Source for a view and
 * finds the element or expression at the caret through a CodeNavigator built over the shared code
 * model builder. It then turns the result into text, spans or completion entries. Every completion
 * path adds to one AutoCompleteDeclarations object created with the scope, and GetDeclarations
 * returns that object. GetMethods returns nothing until MethodTipElement has been assigned from
 * outside this class.
 */
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptPackage.LanguageService.AutoComplete;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using MisaBex.UnrealScriptPackage.LanguageService.Snippets;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;

namespace MisaBex.UnrealScriptPackage.LanguageService
{
    public class UnrealScriptAuthoringScope : AuthoringScope
    {
        /// <summary>
        /// The single completion list for this scope; every branch of GetDeclarations returns this
        /// same instance, including reasons that add nothing to it.
        /// </summary>
        private AutoCompleteDeclarations autoCompleteDeclarations;
        /// <summary>
        /// Req is stored because GetDataTipText and both member completion paths look up the Source
        /// through Req.View, not through a view passed to them.
        /// </summary>
        public UnrealScriptAuthoringScope(ParseRequest req, UnrealScriptLanguageService languageService, CodeDomBuilder codeDomBuilder)
        {
            LanguageService = languageService;
            Req = req;
            
            CodeNavigator = new CodeNavigator(codeDomBuilder);
            autoCompleteDeclarations = new AutoCompleteDeclarations(LanguageService);
        }

        private CodeNavigator codeNavigator;
        public CodeNavigator CodeNavigator
        {
            get { return codeNavigator; }
            private set { codeNavigator = value; }
        }

        private UnrealScriptLanguageService languageService;
        public UnrealScriptLanguageService LanguageService
        {
            get { return languageService; }
            private set { languageService = value; }
        }

        /// <summary>
        /// Function that GetMethods describes; only assigned from outside this class.
        /// </summary>
        private FunctionDeclaration methodTipElement;
        public FunctionDeclaration MethodTipElement
        {
            get { return methodTipElement; }
            set { methodTipElement = value; }
        }

        private ParseRequest req;
        public ParseRequest Req
        {
            get { return req; }
            private set { req = value; }
        }

        /// <summary>
        /// Three outcomes: a resolved element gives its own span and QuickInfo text; an identifier
        /// that resolves to nothing gives just that token's span and an empty string; no source or
        /// a non-identifier token gives an empty span and null.
        /// </summary>
        public override string GetDataTipText(int line, int col, out TextSpan span)
        {
            var source = LanguageService.GetSource(Req.View);
            if (source != null)
            {
                var ti = source.GetTokenInfo(line, col);
                if (ti.Token == (int) UnrealScriptParserTokens.IDENTIFIER)
                {
                    // FindElement locates the syntax element at the caret and ResolveForNavigation
                    // maps it to the element it refers to; null means nothing resolvable there.
                    var element = CodeNavigator.ResolveForNavigation(CodeNavigator.FindElement(source, line, col));
                    if (element != null)
                    {
                        var funcParameter = element as FunctionParameter;
                        if (funcParameter != null)
                        {
                            // For a parameter, both the span and the tip text come from its
                            // identifier element rather than from the whole parameter.
                            element = funcParameter.Identifier;
                        }
                        span = element.GetTextSpan();
                        return CodeNavigator.QuickInfo(element);
                    }

                    // Token EndIndex is inclusive while TextSpan's end is exclusive, hence the +1;
                    // a token on columns 4..9 gives iStartIndex 4 and iEndIndex 10.
                    span = new TextSpan()
                    {
                        iStartLine = line,
                        iStartIndex = ti.StartIndex,
                        iEndLine = line,
                        iEndIndex = ti.EndIndex + 1,
                    };
                    return string.Empty;
                }
            }

            span = new TextSpan();
            return null;
        }

        public override Declarations GetDeclarations(IVsTextView view, int line, int col, TokenInfo info, ParseReason reason)
        {
            // CompleteWord adds expression members or scope entries plus snippets and keywords;
            // DisplayMemberList does the same without snippets or keywords; both member-select
            // reasons add only the members of the expression before the caret.
            switch (reason)
            {
                case ParseReason.CompleteWord:
                {
                    AddScopeDeclarations(view, line, col, true, true, Modifiers.None);
                    break;
                }
                case ParseReason.DisplayMemberList:
                {
                    AddScopeDeclarations(view, line, col, false, false, Modifiers.None);
                    break;
                }
                case ParseReason.MemberSelectAndHighlightBraces:
                case ParseReason.MemberSelect:
                {
                    AddSelectMembers(view, line, col);
                    break;
                }
                case ParseReason.None:
                    break;
                case ParseReason.QuickInfo:
                    break;
                case ParseReason.MethodTip:
                    break;
                case ParseReason.Autos:
                    break;
                case ParseReason.CodeSpan:
                    break;
                case ParseReason.Goto:
                    break;
            }
            return autoCompleteDeclarations;
        }

        /// <summary>
        /// line, col and name are not used; the tip always describes MethodTipElement, with help
        /// text from the navigator.
        /// </summary>
        public override Methods GetMethods(int line, int col, string name)
        {
            if (MethodTipElement == null)
            {
                return null;
            }

            return new MethodTipMethods(MethodTipElement, codeNavigator.GetHelpFor(MethodTipElement));
        }

        /// <summary>
        /// cmd is mapped to a navigation kind, and both the returned string and span come from
        /// CodeNavigator.Goto; with no Source for the view the span is empty and the result null.
        /// </summary>
        public override string Goto(VSConstants.VSStd97CmdID cmd, IVsTextView textView, int line, int col, out TextSpan span)
        {
            var source = LanguageService.GetSource(textView);
            if (source != null)
            {
                var result = CodeNavigator.Goto(source, line, col, GetNavigateTo(cmd), out span);
                return result;
            }

            span = new TextSpan();
            return null;
        }

        /// <summary>
        /// Commands other than the three checked fall back to Definition, the same result as
        /// GotoDefn.
        /// </summary>
        private static CodeNavigator.NavigateTo GetNavigateTo(VSConstants.VSStd97CmdID cmd)
        {
            var navigation = CodeNavigator.NavigateTo.Definition;
            if (cmd == VSConstants.VSStd97CmdID.GotoDecl)
            {
                navigation = CodeNavigator.NavigateTo.Declaration;
            }
            else if (cmd == VSConstants.VSStd97CmdID.GotoDefn)
            {
                navigation = CodeNavigator.NavigateTo.Definition;
            }
            else if (cmd == VSConstants.VSStd97CmdID.GotoRef)
            {
                navigation = CodeNavigator.NavigateTo.Reference;
            }
            return navigation;
        }
        /// <summary>
        /// Returns a word from a specific line and column
        /// </summary>
        /// <param name="view"></param>
        /// <param name="line"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private static string GetWord(IVsTextView view, int line, int col)
        {
            // The word is the text GetTextStream returns for the extent GetWordExtent reports at
            // the caret; a failing GetTextStream, or an exception from either call, leaves an
            // empty string.
            string result = string.Empty;
            TextSpan[] span = new TextSpan[1];
            try
            {
                if (view.GetWordExtent(line, col, (uint) WORDEXTFLAGS.WORDEXT_CURRENT, span) != VSConstants.S_OK)
                    result = string.Empty;

                if (view.GetTextStream(span[0].iStartLine, span[0].iStartIndex, span[0].iEndLine, span[0].iEndIndex,
                    out result) != VSConstants.S_OK)
                    result = string.Empty;
            }
            catch (System.Exception)
            {
            }
            

            return result;
        }


        /// <summary>
        /// Used for word completion: if the caret is inside an expression whose type can be found,
        /// that type's members are added and true is returned, so the caller skips the scope-wide
        /// entries. For a dotted expression A.B the type comes from A, while B's string form is
        /// passed as AddCompileUnitScope's first argument.
        /// </summary>
        private bool AddMembersToComplete(IVsTextView view, int line, int col)
        {
            // The source comes from the parse request's view.
            var source = LanguageService.GetSource(Req.View) as UnrealScriptSource;
            if (source != null)
            {
                TextSpan exprTextSpan = new TextSpan();
                BaseElement exprBaseElement;
                // GetExpressionExtent reports whether the caret lies in an expression and outputs
                // its root element; false falls through to return false.
                if (source.GetExpressionExtent(line, col, ref exprTextSpan, out exprBaseElement))
                {
                    Expression right = null;
                    if (exprBaseElement is DotExpression)
                    {
                        right = (exprBaseElement as DotExpression).Right;
                        exprBaseElement = (exprBaseElement as DotExpression).Left;
                    }

                    Modifiers mod;
                    var element = CodeNavigator.FindReferedTypeForTempExpresson(source, line, col, exprBaseElement, out mod);
                    // No type for the expression: returning false lets AddScopeDeclarations build
                    // the ordinary scope list instead.
                    if (element == null)
                    {
                        return false;
                    }

                    // When the type has a namespace node, its first element is the scope whose
                    // members are listed; otherwise the type element itself is.
                    var namespaceNode = new VariableDeclarationCodeNavigationHelper(CodeNavigator.CodeDomBuilder).FindNamespaceNode(element, default(NavigationContext));
                    CodeNavigator.AddCompileUnitScope(right != null ? right.ToString() : string.Empty, autoCompleteDeclarations, namespaceNode != null ? namespaceNode.FirstElement : element, true, mod);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Order: expression member completion is tried first and, when it succeeds, is the only
        /// thing added; otherwise snippets, keywords, local variables, current-scope members and
        /// then global types and enums are added, each given the word at the caret.
        /// </summary>
        private void AddScopeDeclarations(IVsTextView view, int line, int col, bool includeSnippets, bool includeKeywards, Modifiers defaultModifiers)
        {
            if (AddMembersToComplete(view, line, col))
            {
                return;
            }
            string wordFromPosition = GetWord(view, line, col);
            if (includeSnippets)
            {
                Snippets.Snippets.AddSnippets(this, wordFromPosition, ref autoCompleteDeclarations);
            }
            if (includeKeywards)
            {
                AutoComplete.AutoComplete.AddKeywords(this, wordFromPosition, ref autoCompleteDeclarations);
            }
            //Add current code scope stuff
            var source = LanguageService.GetSource(view);
            if (source != null)
            {
                // Local variables are added only when an element encloses the caret, while the
                // current scope is added whenever a source exists.
                var element = CodeNavigator.FindElement(source, line, col, true);
                if (element != null)
                {
                    CodeDom.CodeNavigator.AddLocalVariables(this,wordFromPosition,element, ref autoCompleteDeclarations);
                }
                CodeNavigator.AddCurrentScope(this, wordFromPosition, source, ref autoCompleteDeclarations, defaultModifiers);
            }

            //Add global types and enums
            CodeNavigator.AddGlobalTypesAndEnums(this, wordFromPosition, ref autoCompleteDeclarations);
        }



        /// <summary>
        /// Runs for member-select triggers, such as right after '.', and lists the members of the
        /// type that the expression before the caret refers to.
        /// </summary>
        private bool AddSelectMembers(IVsTextView view, int line, int col)
        {
            var source = LanguageService.GetSource(Req.View) as UnrealScriptSource;
            if (source != null)
            {
                TextSpan exprTextSpan = new TextSpan();
                BaseElement exprBaseElement;
                //uses col - 1 because after '.' symbol pressed by user, we are looking at actual expression (before '.' symbol) (if we want to use the text for the code completion scope, then 'col' symbol 
                //should be used for the position)
                if (source.GetExpressionExtent(line, col - 1, ref exprTextSpan, out exprBaseElement))
                {
                    Modifiers mod;
                    // The type lookup uses col, while the extent above used col - 1.
                    var element = CodeNavigator.FindReferedTypeForTempExpresson(source, line, col, exprBaseElement, out mod);


                    var namespaceNode = new VariableDeclarationCodeNavigationHelper(CodeNavigator.CodeDomBuilder).FindNamespaceNode(element, default(NavigationContext));
                    // Class sub-type keywords are added only when the type has no namespace node
                    // or that node is a compile unit, the expression carries no modifiers, and the
                    // expression is neither a calling-specifier member access nor a keyword
                    // expression.
                    if (namespaceNode == null || namespaceNode.Element is CompileUnit)
                        if (mod == 0 && !(exprBaseElement is CallingSpecifierMemberAccessExpression || exprBaseElement is KeywordExpression))
                        {
                            AutoComplete.AutoComplete.AddClassSubTypesKeywords(ref autoCompleteDeclarations);
                        }
                    //exprBaseElement might contain expression like  Expr1.Expr2
                    if (mod == Modifiers.Default)
                    {
                        // With Modifiers.Default the members come from AddDefaultScope; the else
                        // branch uses AddCompileUnitScope and passes mod on.
                        CodeNavigator.AddDefaultScope(string.Empty, autoCompleteDeclarations, namespaceNode != null ? namespaceNode.FirstElement : element);
                    }
                    else
                    {
                        CodeNavigator.AddCompileUnitScope(string.Empty, autoCompleteDeclarations, namespaceNode != null ? namespaceNode.FirstElement : element, true, mod);
                    }
                    // True whenever an expression was found at the caret, regardless of how many
                    // entries were added.
                    return true;
                }
            }
            return false;
        }
    }
}
